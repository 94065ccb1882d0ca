/*
 * Edits a time span as a count plus a unit. An editable combo box holds the number and a drop-down
 * list holds the unit. InitializeMode must run first: it fills the unit list (minutes and hours
 * for Time mode, days, weeks and months otherwise) and selects the first entry. The TimeOptions
 * property then reads and writes both boxes, parsing the typed text to an int and casting the
 * selected unit item back to TimeUnit. Keystrokes in the number box are filtered to digits and
 * control keys.
 */
using System.ComponentModel;
using System.Drawing;
using System.Runtime.CompilerServices;
using System.Windows.Forms;
using Polenter.DesktopReminder.Data;

namespace Polenter.DesktopReminder.Design.MainForm.Edit
{
    public class TimeSpanControl : UserControl
    {
        /// <summary>
        /// Assigned only by InitializeMode; Mode reports the value given there.
        /// </summary>
        private TimeSpanControlMode _mode;
        private IContainer components;
        /// <summary>
        /// Editable, because no DropDownStyle is set, so the user can type counts other than the
        /// presets. GetValueFromControl reads its Text, not its SelectedItem.
        /// </summary>
        private ComboBox cmbValue;
        /// <summary>
        /// Set to DropDownList, so its selection can only be one of the TimeUnit items
        /// InitializeMode added. That keeps the cast to TimeUnit in GetTimeOptions valid once an
        /// item is selected.
        /// </summary>
        private ComboBox cmbUnit;

        /// <summary>
        /// Creates instance.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public TimeSpanControl()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Gets mode.
        /// </summary>
        public TimeSpanControlMode Mode { [MethodImpl(MethodImplOptions.NoInlining)] get => _mode; }

        /// <summary>
        /// Sets the mode.
        /// </summary>
        /// <param name="mode"></param>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public void InitializeMode(TimeSpanControlMode mode)
        {
            _mode = mode;
            // Clearing first means a second call with another mode replaces the unit list rather
            // than appending to it, and it drops any previous unit selection.
            cmbUnit.Items.Clear();
            // Time mode offers Minute and Hour; every other mode offers Day, Week and Month.
            if (mode == TimeSpanControlMode.Time)
                cmbUnit.Items.AddRange(new object[] { TimeUnit.Minute, TimeUnit.Hour });
            else
                cmbUnit.Items.AddRange(new object[] { TimeUnit.Day, TimeUnit.Week, TimeUnit.Month });
            // Selecting index 0 ensures a unit is selected, so reading TimeOptions right after
            // this call yields Minute in Time mode or Day otherwise.
            cmbUnit.SelectedIndex = 0;
        }

        /// <summary>
        /// Gets or sets the time options.
        /// </summary>
        [Browsable(false)]
        public TimeOptions TimeOptions
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get => GetTimeOptions();
            [MethodImpl(MethodImplOptions.NoInlining)]
            set => SetTimeOptions(value);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        private void SetTimeOptions(TimeOptions  value)
        {
            // Writes the number as text rather than as a list selection, so values outside the
            // presets, such as 45, still show. Negative values also appear here, although typing a
            // minus sign is blocked.
            cmbValue.Text = value.Value.ToString();
            // The unit must be among the items InitializeMode added for the current mode; for
            // example, Hour is present in Time mode but Week is not.
            cmbUnit.SelectedItem = value.Unit;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        private TimeOptions GetTimeOptions()
        {
            // Requires an item selected in cmbUnit. Before InitializeMode has run, the list is
            // empty, SelectedItem is null, and unboxing it to TimeUnit throws.
            return new TimeOptions { Value = GetValueFromControl(), Unit = (TimeUnit)cmbUnit.SelectedItem };
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        private int GetValueFromControl()
        {
            int value;
            // Empty text, pasted letters or a number beyond int range all fail TryParse and give 0
            // instead of an exception; "15" gives 15.
            return int.TryParse(cmbValue.Text, out value) ? value : 0;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        private void cmbValue_KeyPress(object sender, KeyPressEventArgs e)
        {
            // Setting Handled suppresses the character, so letters, signs and separators are
            // dropped while digits and control keys such as Backspace still reach the box. Pasted
            // text is not filtered here.
            e.Handled = !char.IsDigit(e.KeyChar) && !char.IsControl(e.KeyChar);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        protected override void Dispose(bool disposing)
        {
            // Disposes the component container only on an explicit Dispose, not on the finalizer
            // path, then lets the base class dispose the child controls.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Lays out the two boxes side by side. The number box spans x 0 to 50, a 6 pixel gap
        /// follows, and the unit box starts at 56 with width 80, ending at 136, the control's own
        /// width. Layout is suspended while properties are set and resumed without an immediate
        /// layout pass. Tab order runs from number to unit.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private void InitializeComponent()
        {
            cmbValue = new ComboBox();
            cmbUnit = new ComboBox();
            SuspendLayout();
            cmbValue.Items.AddRange(new object[] { 1, 2, 5, 10, 15, 30 });
            cmbValue.Location = new Point(0, 0);
            cmbValue.Name = "cmbValue";
            cmbValue.Size = new Size(50, 21);
            cmbValue.TabIndex = 0;
            cmbValue.KeyPress += cmbValue_KeyPress;
            cmbUnit.DropDownStyle = ComboBoxStyle.DropDownList;
            cmbUnit.Location = new Point(56, 0);
            cmbUnit.Name = "cmbUnit";
            cmbUnit.Size = new Size(80, 21);
            cmbUnit.TabIndex = 1;
            Controls.Add(cmbValue);
            Controls.Add(cmbUnit);
            Name = "TimeSpanControl";
            Size = new Size(136, 21);
            ResumeLayout(false);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void ResetLayout()
        {
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void InvalidateLayout(object obj)
        {
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static bool IsDirty() => true;

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static bool IsValid() => true;

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object GetItemAt(object obj) => null;

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void ClearItem(object obj)
        {
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static int MeasureItem(object obj, object other) => 0;

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object GetDefaultItem() => null;

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object GetFirstItem() => null;

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object GetLastItem() => null;

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetIndex(object obj, int value)
        {
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static int GetIndex(object obj) => 0;

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetLength(object obj, int value)
        {
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static bool IsSameItem(object obj, object other) => true;

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static int GetLength(object obj) => 0;

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void AttachItem(object obj, object other)
        {
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static TimeUnit GetUnit(object obj) => SharedState.fieldimpl25;

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static bool IsEnabledItem(object obj) => true;

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static int GetItemCount(object obj) => 0;

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object GetItemText(object obj) => null;

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static char GetCharAt(object obj, int index) => '\0';

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static bool IsSelected(object obj) => true;

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static int GetSelectedIndex(object obj) => 0;

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static char GetSeparator(object obj) => '\0';

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static bool IsSeparator(char c) => true;

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static bool IsDigit(char c) => true;

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetEnabledState(object obj, bool value)
        {
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void ShowItem(object obj)
        {
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetVisibleState(object obj, bool value)
        {
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void HideItem(object obj)
        {
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void BindItem(object obj, object other)
        {
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetLocation(object obj, Point value)
        {
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetPadding(object obj, Padding value)
        {
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetTabIndex(object obj, int value)
        {
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetParentItem(object obj, object other)
        {
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetSize(object obj, Size value)
        {
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetWidth(object obj, int value)
        {
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetFont(object obj, object other)
        {
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetDropDownStyle(object obj, ComboBoxStyle value)
        {
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetReadOnly(object obj, bool value)
        {
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetScale(object obj, SizeF value)
        {
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object GetTag(object obj) => null;

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetTag(object obj, object other)
        {
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetText(object obj, object other)
        {
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetMinimumSize(object obj, Size value)
        {
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetAutoSize(object obj, bool value)
        {
        }
    }
}
