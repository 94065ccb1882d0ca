using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;
using Polenter.DesktopReminder.Library;

namespace Polenter.DesktopReminder.Design.MainForm.Edit
{
    public partial class ShortTermTaskEditForm
    {
        private readonly List<Control> _allCheckboxControls = new List<Control>();
        private readonly EnableControlsManager enableControlsManager;

        /// <summary>
        /// Zeigt Beschreibung und Erinnerung des Tasks; die Tage und Stunden der Timerzeile setzen die Erinnerung
        /// </summary>
        private void ShowTask()
        {
            description_TextBox.Text = _task.Description;
            if (_task.RemindDate == DateTime.MaxValue)
                reminder_checkbox.Checked = false;
            else
                createDayTimeControl.Value = _task.RemindDate;
            daysTimerNumberComboBoxControl.SelectedIndexChanged += TimerNumberChanged;
            hoursTimersNumberComboBoxControl.SelectedIndexChanged += TimerNumberChanged;
        }

        private void TimerNumberChanged(object sender, EventArgs e)
        {
            createDayTimeControl.Value = DateTimeManager.DateTimeNow
                .AddDays(daysTimerNumberComboBoxControl.Value)
                .AddHours(hoursTimersNumberComboBoxControl.Value);
        }

        /// <summary>
        /// Bringt die Form zur gespeicherten Position und Größe des Tasks
        /// </summary>
        private void ReadSavedLocation()
        {
            if (_task.Size.IsEmpty)
                return;
            new FormAnimation(this, new Rectangle(_task.Location, _task.Size)).Run();
        }

        private static FormAnimation GetRunningAnimation(Form form)
        {
            return FormAnimation.GetRunning(form);
        }

        /// <summary>
        /// Versteckt die Timerzeile, wenn die Form dafür zu niedrig ist, und merkt sich die Größe
        /// </summary>
        private void CollapsePanelIfNeeded()
        {
            if (okButton.Top < timerLabelControl.Bottom)
                FillControlVisibilitySettings();
            else
                timerLabelControl.Visible = daysTimerNumberComboBoxControl.Visible = hoursTimersNumberComboBoxControl.Visible = true;
            _task.Size = Size;
        }

        /// <summary>
        /// Schreibt Beschreibung, Kategorie und Erinnerung in den Task; false bei leerer Beschreibung
        /// </summary>
        private bool TrySaveData()
        {
            if (description_TextBox.Text.Trim().Length == 0)
            {
                MessageBox.Show(this, "Please enter a description.", Text, MessageBoxButtons.OK, MessageBoxIcon.Warning);
                return false;
            }
            _task.Description = description_TextBox.Text;
            _task.Category = category_ComboBox.Text;
            _task.RemindDate = reminder_checkbox.Checked ? createDayTimeControl.Value : DateTime.MaxValue;
            _task.End = reminder_checkbox.Checked ? _task.RemindDate : _task.Start;
            return true;
        }
    }
}
