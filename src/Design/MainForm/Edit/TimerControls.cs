/*
 * Holds three small input controls. DayTimeControl is a date and a time picker read as one value.
 * NumberComboBoxControl is a fixed list of numbers. TimerLabelControl is a label whose preset
 * links raise TimeSelected.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

namespace Polenter.DesktopReminder.Design.MainForm.Edit
{
    /// <summary>
    /// A date picker and a time picker
    /// </summary>
    public class DayTimeControl : UserControl
    {
        private readonly DateTimePicker datePicker = new DateTimePicker { Format = DateTimePickerFormat.Short, Location = new Point(0, 0), Width = 100 };
        private readonly DateTimePicker timePicker = new DateTimePicker { Format = DateTimePickerFormat.Time, ShowUpDown = true, Location = new Point(104, 0), Width = 80 };

        public DayTimeControl()
        {
            datePicker.ValueChanged += delegate { DateChanged?.Invoke(this, EventArgs.Empty); };
            timePicker.ValueChanged += delegate { TimeChanged?.Invoke(this, EventArgs.Empty); };
            Controls.Add(datePicker);
            Controls.Add(timePicker);
            Size = new Size(184, 20);
        }

        public event EventHandler DateChanged;
        public event EventHandler TimeChanged;

        public DateTime Value
        {
            // The date comes only from the date picker and the time of day only from the time
            // picker, so 3 May with 14:30 in the time picker gives 3 May 14:30.
            get { return datePicker.Value.Date + timePicker.Value.TimeOfDay; }
            set
            {
                // Both pickers take the whole value and each shows only its own part. A value
                // outside the pickers' MinDate to MaxDate range throws, so DateTime.MaxValue must
                // not be set here.
                datePicker.Value = value;
                timePicker.Value = value;
            }
        }
    }

    /// <summary>
    /// A drop-down of whole numbers
    /// </summary>
    public class NumberComboBoxControl : ComboBox
    {
        public NumberComboBoxControl()
        {
            DropDownStyle = ComboBoxStyle.DropDownList;
            for (int i = 0; i <= 30; i++)
                Items.Add(i);
        }

        public int Value
        {
            // With nothing selected, Value reads as 0.
            get { return SelectedItem == null ? 0 : (int)SelectedItem; }
            set { SelectedItem = value; }
        }
    }

    /// <summary>
    /// A few preset times as links
    /// </summary>
    public class TimerLabelControl : LinkLabel
    {
        public TimerLabelControl()
        {
            AutoSize = false;
            Text = "15 min   30 min   1 h   2 h";
            Links.Clear();
            foreach (int minutes in new[] { 15, 30, 60, 120 })
            {
                // Builds the same text as in the label, so IndexOf finds each link. For example,
                // 15 gives "15 min" and 120 gives "2 h".
                string link = minutes < 60 ? minutes + " min" : minutes / 60 + " h";
                Links.Add(Text.IndexOf(link), link.Length, TimeSpan.FromMinutes(minutes));
            }
        }

        public TimeSpan SelectedTime { get; set; }

        public event EventHandler TimeSelected;

        protected override void OnLinkClicked(LinkLabelLinkClickedEventArgs e)
        {
            base.OnLinkClicked(e);
            // SelectedTime is set before TimeSelected is raised, so handlers read the clicked
            // time.
            SelectedTime = (TimeSpan)e.Link.LinkData;
            TimeSelected?.Invoke(this, EventArgs.Empty);
        }
    }
}
