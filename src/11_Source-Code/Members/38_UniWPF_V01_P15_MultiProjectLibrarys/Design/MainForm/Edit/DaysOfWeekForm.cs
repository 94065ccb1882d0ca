 /*
  * A dialog for choosing the weekdays a task runs on. It receives a DaysOfWeek selection and a
  * reference date. The list holds seven DayItems, Monday through Sunday, and each one carries its
  * System.DayOfWeek number (Sunday 0, Monday 1, ... Saturday 6). The constructor checks the items
  * from the given selection and then fills label2 with a hint about the next reminder day.
  * Clicking the list or either link label refreshes that hint. TaskDayOfWeek reads the checked
  * state back into a new DaysOfWeek each time it is read.
  */
 namespace Polenter.DesktopReminder.Design.MainForm.Edit {
    using System;
    using System.Windows.Forms;
    using Polenter.DesktopReminder.Data;

    /// <summary>
    /// Summary description for DaysOfWeek.
    /// </summary>
    public class DaysOfWeekForm : TwoButtonsForm
    {
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.CheckedListBox daysOfWeekCheckedListBox;
        private System.Windows.Forms.LinkLabel selectFirstDayLinkLabel;
        private System.Windows.Forms.LinkLabel selectAllDaysLinkLabel;
        private System.Windows.Forms.Label label2;
        /// <summary>
        /// Kept from the constructor; TaskDayOfWeek reads the list, not this field.
        /// </summary>
        private readonly DaysOfWeek taskDayOfWeek;

        /// <summary>
        /// The reference date against which SetLabelToNextDay finds today and the following days.
        /// </summary>
        private readonly DateTime today;

        protected override void Dispose(bool disposing)
        {
            if (disposing)
            {
                if (components != null)
                {
                    components.Dispose();
                }
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// The item texts come from DayOfWeek.ToString, so the list shows the English enum names.
        /// DisplayMember points at DayItem.Text.
        /// </summary>
        private void InitializeComponent()
        {
            this.label1 = new System.Windows.Forms.Label();
            this.daysOfWeekCheckedListBox = new System.Windows.Forms.CheckedListBox();
            this.selectFirstDayLinkLabel = new System.Windows.Forms.LinkLabel();
            this.selectAllDaysLinkLabel = new System.Windows.Forms.LinkLabel();
            this.label2 = new System.Windows.Forms.Label();
            this.SuspendLayout();
            //
            // label1
            //
            this.label1.AutoSize = false;
            this.label1.Location = new System.Drawing.Point(10, 8);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(200, 16);
            this.label1.TabIndex = 0;
            this.label1.Text = Language.AvailableDays;
            //
            // daysOfWeekCheckedListBox
            //
            this.daysOfWeekCheckedListBox.CheckOnClick = true;
            this.daysOfWeekCheckedListBox.DisplayMember = "Text";
            this.daysOfWeekCheckedListBox.Items.AddRange(new object[] {
            new Polenter.DesktopReminder.Design.MainForm.Edit.DaysOfWeekForm.DayItem((int)System.DayOfWeek.Monday, System.DayOfWeek.Monday.ToString()),
            new Polenter.DesktopReminder.Design.MainForm.Edit.DaysOfWeekForm.DayItem((int)System.DayOfWeek.Tuesday, System.DayOfWeek.Tuesday.ToString()),
            new Polenter.DesktopReminder.Design.MainForm.Edit.DaysOfWeekForm.DayItem((int)System.DayOfWeek.Wednesday, System.DayOfWeek.Wednesday.ToString()),
            new Polenter.DesktopReminder.Design.MainForm.Edit.DaysOfWeekForm.DayItem((int)System.DayOfWeek.Thursday, System.DayOfWeek.Thursday.ToString()),
            new Polenter.DesktopReminder.Design.MainForm.Edit.DaysOfWeekForm.DayItem((int)System.DayOfWeek.Friday, System.DayOfWeek.Friday.ToString()),
            new Polenter.DesktopReminder.Design.MainForm.Edit.DaysOfWeekForm.DayItem((int)System.DayOfWeek.Saturday, System.DayOfWeek.Saturday.ToString()),
            new Polenter.DesktopReminder.Design.MainForm.Edit.DaysOfWeekForm.DayItem((int)System.DayOfWeek.Sunday, System.DayOfWeek.Sunday.ToString())});
            this.daysOfWeekCheckedListBox.Location = new System.Drawing.Point(10, 25);
            this.daysOfWeekCheckedListBox.Name = "daysOfWeekCheckedListBox";
            this.daysOfWeekCheckedListBox.Size = new System.Drawing.Size(224, 139);
            this.daysOfWeekCheckedListBox.TabIndex = 1;
            this.daysOfWeekCheckedListBox.Click += new System.EventHandler(this.daysOfWeekCheckedListBox_Click);
            //
            // selectFirstDayLinkLabel
            //
            this.selectFirstDayLinkLabel.Location = new System.Drawing.Point(10, 168);
            this.selectFirstDayLinkLabel.Name = "selectFirstDayLinkLabel";
            this.selectFirstDayLinkLabel.Size = new System.Drawing.Size(112, 16);
            this.selectFirstDayLinkLabel.TabIndex = 2;
            this.selectFirstDayLinkLabel.TabStop = true;
            this.selectFirstDayLinkLabel.Text = Language.SelectFirstDay;
            this.selectFirstDayLinkLabel.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.selectFirstDayLinkLabel_Clicked);
            //
            // selectAllDaysLinkLabel
            //
            this.selectAllDaysLinkLabel.Location = new System.Drawing.Point(128, 168);
            this.selectAllDaysLinkLabel.Name = "selectAllDaysLinkLabel";
            this.selectAllDaysLinkLabel.Size = new System.Drawing.Size(104, 16);
            this.selectAllDaysLinkLabel.TabIndex = 3;
            this.selectAllDaysLinkLabel.TabStop = true;
            this.selectAllDaysLinkLabel.Text = Language.SelectAllDays;
            this.selectAllDaysLinkLabel.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.selectAllDaysLinkLabel_Clicked);
            //
            // label2
            //
            this.label2.AutoSize = false;
            this.label2.Location = new System.Drawing.Point(12, 184);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(220, 16);
            this.label2.TabIndex = 4;
            //
            // DaysOfWeekForm
            //
            this.AcceptButton = this.okButton;
            this.AutoScaleBaseSize = new System.Drawing.Size(5, 13);
            this.ClientSize = new System.Drawing.Size(242, 232);
            this.Controls.Add(this.label2);
            this.Controls.Add(this.selectAllDaysLinkLabel);
            this.Controls.Add(this.selectFirstDayLinkLabel);
            this.Controls.Add(this.daysOfWeekCheckedListBox);
            this.Controls.Add(this.label1);
            this.Location = new System.Drawing.Point(1, 0);
            this.Name = "DaysOfWeekForm";
            this.Controls.SetChildIndex(this.label1, 0);
            this.Controls.SetChildIndex(this.daysOfWeekCheckedListBox, 0);
            this.Controls.SetChildIndex(this.selectFirstDayLinkLabel, 0);
            this.Controls.SetChildIndex(this.selectAllDaysLinkLabel, 0);
            this.Controls.SetChildIndex(this.label2, 0);
            this.ResumeLayout(false);
        }

        public DaysOfWeekForm(DaysOfWeek taskDayOfWeek, DateTime today)
        {
            this.taskDayOfWeek = taskDayOfWeek;
            this.today = today;
            //
            // Required for Windows Form Designer support
            //
            this.InitializeComponent();

            this.Text = Language.DaysOfTheWeek;
            // This must follow InitializeComponent, because it reads the list items created there.
            this.SetWrapperToCheckedListBox(taskDayOfWeek);
            this.SetLabelToNextDay();
        }

        private void daysOfWeekCheckedListBox_Click(object sender, EventArgs x)
        {
            this.SetLabelToNextDay();
        }

        /// <summary>
        /// Every item is set, so days that are not set in the given selection are unchecked, not
        /// left as they were.
        /// </summary>
        private void SetWrapperToCheckedListBox(DaysOfWeek day)
        {
            for (var i = 0; i < daysOfWeekCheckedListBox.Items.Count; i++)
            {
                var item = (DayItem)daysOfWeekCheckedListBox.Items[i];
                daysOfWeekCheckedListBox.SetItemChecked(
                    i, day.IsSet(item.Index));
            }
        }

        public DaysOfWeek TaskDayOfWeek
        {
            get
            {
                return GetTaskDayOfWeek();
            }
        }

        private DaysOfWeek GetTaskDayOfWeek()
        {
            // Any day whose item is unchecked comes out false.
            return new DaysOfWeek
                       {
                           Monday = IsDayChecked((int) DayOfWeek.Monday),
                           Tuesday = IsDayChecked((int) DayOfWeek.Tuesday),
                           Wednesday = IsDayChecked((int) DayOfWeek.Wednesday),
                           Thursday = IsDayChecked((int) DayOfWeek.Thursday),
                           Friday = IsDayChecked((int) DayOfWeek.Friday),
                           Saturday = IsDayChecked((int) DayOfWeek.Saturday),
                           Sunday = IsDayChecked((int) DayOfWeek.Sunday)
                       };
        }

        /// <summary>
        /// checks the checkedListBox for the following day
        /// </summary>
        private void SetLabelToNextDay()
        {
            // Stays empty if none of the six following days is checked.
            string nextDay = "";
            if (daysOfWeekCheckedListBox.CheckedItems.Count > 0)
            {
                var current = (int) today.DayOfWeek;
                // This covers the six days after today, wrapping with modulo 7. For example, on a
                // Friday (5), i runs 6 to 11 and day takes the values 6, 0, 1, 2, 3, 4, which is
                // Saturday through Thursday.
                for (var i = current + 1; i < (current + 7); i++)
                {
                    var day = i % 7;
                    if (IsDayChecked(day))
                    {
                        nextDay = ((DayOfWeek) day).ToString();
                        break;
                    }
                }
                // A checked today takes precedence over the next-day text. When only today is
                // checked, nextDay stays empty but is not used.
                if (IsDayChecked(current))
                {
                    label2.Text = Properties.Resources.TodayYouWillSeeAReminder;
                }
                else
                {
                    // The |DAY| placeholder gets the English enum name of the first checked
                    // following day.
                    label2.Text = Properties.Resources.TheNextAreReminderDay.Replace("|DAY|", nextDay);
                }
            }
            else
            {
                // With nothing checked, the hint is cleared.
                label2.Text = string.Empty;
            }
        }

        /// <summary>
        /// A linear scan over the checked items, which number at most seven, comparing DayOfWeek
        /// numbers.
        /// </summary>
        private bool IsDayChecked(int day)
        {
            foreach (DayItem item in daysOfWeekCheckedListBox.CheckedItems)
            {
                if (item.Index == day)
                {
                    return true;
                }
            }
            return false;
        }

        /// <summary>
        /// ToString returns the description, so the list still shows the text where DisplayMember
        /// is not used.
        /// </summary>
        private class DayItem
        {
            public DayItem(int day, string desc)
            {
                this.desc = desc;
                this.day = day;
            }

            public string Text
            {
                get
                {
                    return desc;
                }
                set
                {
                    desc = value;
                }
            }

            public int Index
            {
                get
                {
                    return day;
                }
                set
                {
                    day = value;
                }
            }

            public override string ToString()
            {
                return desc;
            }

            private string desc;
            private int day;
        }

        private void selectFirstDayLinkLabel_Clicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
            // Only Monday is set, so every other day is unchecked. The label is refreshed
            // explicitly because SetItemChecked does not pass through the list's Click handler.
            var day = new DaysOfWeek
                              {
                                  Monday = true
                              };
            SetWrapperToCheckedListBox(day);
            SetLabelToNextDay();
        }

        private void selectAllDaysLinkLabel_Clicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
            var day = new DaysOfWeek
                              {
                                  Monday = true,
                                  Tuesday = true,
                                  Wednesday = true,
                                  Thursday = true,
                                  Friday = true,
                                  Saturday = true,
                                  Sunday = true
                              };
            SetWrapperToCheckedListBox(day);
            SetLabelToNextDay();
        }
    }
}
