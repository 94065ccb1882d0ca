using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using Polenter.DesktopReminder.Data.Logic;
using Polenter.DesktopReminder.Design.Options;
using Polenter.DesktopReminder.Library;

namespace Polenter.DesktopReminder.Design.MainForm.Edit
{
    public partial class ShortTermTaskEditForm : TwoButtonsForm
    {
        /// <summary>
        /// Aktueller Task
        /// </summary>
        public Data.Task Task
        {
            get { return _task; }
        }
        private readonly Data.Task _task;

        #region Konstruktoren und Initialisierung
        /// <summary>
        /// Standard Konstruktor
        /// </summary>
        public ShortTermTaskEditForm(Data.Task task)
        {
            InitializeComponent();
            _task = task;
            enableControlsManager = new EnableControlsManager(okButton, description_TextBox);
            Icon = FormIcons.NewTask;

            using (new WaitCursorChanger(this))
            {
                InitLayout();
                FillAndSelectCategory();

                // erstellten Tag vorbelegen
                createDayTimeControl.Value = DateTime.Today.Add(DateTimeManager.DateTimeNow.TimeOfDay);
                ShowTask();
            }
        }

        private void InitLayout()
        {
            // Controls zu CheckBoxControls hinzufügen
            foreach (Control control in Controls)
            {
                if (control.Tag == null || control.Tag.ToString() != "NoUse")
                    _allCheckboxControls.Add(control);
            }
        }

        private void FillAndSelectCategory()
        {
            category_ComboBox.Items.Clear();
            // damit neue und geänderte Categorien ohne Neustart in der ControlBox erscheine,
            // werden sie jedesmal aktualisiert
            foreach (string s in OptionsFileManager.Instance.Options.Categories)
            {
                category_ComboBox.Items.Add(s);
            }

            if (_task.Category == "")
            { category_ComboBox.SelectedIndex = 0; }
            else
                category_ComboBox.SelectedItem = _task.Category;
        }
        #endregion

        #region PersonalizeForm
        private void PersonalizeForm()
        {
            // Kopieren
            if (_task.State == TaskState.Existing && _task.IsNew)
            {
                Text = Localization.Design_MainForm_Edit_ShortTermTaskEditForm_CopyTitle;
                okButton.Text = Localization.Design_MainForm_Edit_ShortTermTaskEditForm_copyButton_Text;
                ShowIcon = false;
            }
            else
            {
                // Neuer Task
                if (_task.State == TaskState.New)
                {
                    Text = Localization.Design_MainForm_Edit_ShortTermTaskEditForm_newTitle;
                    okButton.Text = Localization.Design_MainForm_Edit_ShortTermTaskEditForm_submitButton_Text;
                    ShowIcon = false;
                }
                // bestehender Task
                else
                {
                    Text = Localization.Design_MainForm_Edit_ShortTermTaskEditForm_editTitle;
                    okButton.Text = Localization.Common_UI_okButton_Text;
                }
            }
        } 
        #endregion

        private void ShortTermTaskEditFormShown(object sender, EventArgs e)
        {
            enableControlsManager.StartChecking(); // jetzt kann der Manager die Controls abfragen
            ReadSavedLocation();
            PersonalizeForm();
        
        }
        #region Events

        #region Schliesse Form

        private void ShortTermTaskEditFormFormClosing(object sender, FormClosingEventArgs e)
        {
            // gibt es Änderungen abzuspeichern? 
            if (DialogResult == DialogResult.OK)
            {
                if (!TrySaveData())
                    e.Cancel = true;            
            }
        }
        #endregion

        #region Access to the DateTimeControl

        private void DateTimerControlDateChanged(object sender, EventArgs e)
        {
            dateTime_label.Enabled = true;
        }
        #endregion

        #region Access to the TimerControl

        private void TimerControlTimeSelected(object sender, EventArgs e)
        {
            createDayTimeControl.Value = DateTimeManager.DateTimeNow + timerLabelControl.SelectedTime;
            reminder_checkbox.Checked = true;
        } 
        #endregion
     
        /// <summary>
        /// Behandelt den Event wenn sich die Zeit im Datepicker ändert
        /// </summary>
        private void DateTimerControlTimeChanged(object sender, EventArgs e)
        {
            reminder_checkbox.Checked = true;
        }

        /// <summary>
        /// Behandelt die Eingabe als eine Taste gedrückt wurde
        /// </summary>
        private void DescriptionTextBoxKeyDown(object sender, KeyEventArgs e)
        {
            const int lenght = 200;
            // Charakter Limit reached ---> play warning sound
            if (description_TextBox.Text.Length >= lenght && e.Modifiers == Keys.None && e.KeyCode != Keys.Back && e.KeyCode != Keys.Delete)
            {
                Sound.SystemSound.AsyncPlayWarningSound();
                description_TextBox.SelectionLength = 0;
                description_TextBox.SelectionStart = lenght - 1;
                e.SuppressKeyPress = true;
            }
        }

        #region ReminderCheckboxCheckedChanged
        /// <summary>
        /// Behandelt das Anklicken des Remindercheckboxes
        /// </summary>
        private void ReminderCheckboxCheckedChanged(object sender, EventArgs e)
        {
            if (reminder_checkbox.Checked)
            {             
                // checkbox aktiv --> createTime befüllen
                createDayTimeControl.Visible = true;
                dateDescription_Label.Visible = true;
            }
            else
            {
                // checkbox nicht aktiv -->createTime nicht befüllen
                createDayTimeControl.Visible = false;
                dateDescription_Label.Visible = false;
            }
        } 
        #endregion

        private void AddReminderLinkLabelLinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
            if (addReminder_LinkLabel.Text != "")
            {
                reminder_checkbox.Checked = true;
                createDayTimeControl.Value = DateTime.Today.Add(DateTimeManager.DateTimeNow.TimeOfDay); // wir wollen die Zeit AUCH anpassen --> Add(..)
            }
        }

        #endregion
        private void FillControlVisibilitySettings()
        {
            timerLabelControl.Visible = false;
            daysTimerNumberComboBoxControl.Visible = false;
            hoursTimersNumberComboBoxControl.Visible = false;
        }

        #region Resize

        private void ShortTermTaskEditForm_Resize(object sender, EventArgs e)
        {
            if (_task == null) return;

            // wenn eine Animation gerade läuft, dann müssen wir dessen Location
            // abspeichern, da die Animation dann deaktiviert wird und der Wert _sonst_
            // wieder hergestellt wird
            var ani = GetRunningAnimation(this);
            if (ani == null)
                _task.Location = Location;
            else
                _task.Location = ani.Dest.ToPoint();


        }

        private void ShortTermTaskEditForm_ResizeEnd(object sender, EventArgs e)
        {
            // wenn eine Animation gerade läuft, dann muß diese erstmal stoppen
            // Nur dann kann man die endgültige Grösse holen
            if (GetRunningAnimation(this) == null)
                CollapsePanelIfNeeded();
            else
            {
                // speichere welche Größe wir haben wollen
                // also der kommende Endwert der Animation
                Size? dest = GetRunningAnimation(this).Dest.ToSize();

                // Animation unterbrechen
                GetRunningAnimation(this).Enabled = false;

                // wir können jetzt die Endgröße abfragen
                CollapsePanelIfNeeded();

                // Wieder einschalten --> die Animation setzt jetzt die Endgröße
                GetRunningAnimation(this).Enabled = true;

                // speichere die gewollte  _SpielGröße_ ab, danach wird durch einen Event die gewollte Größe hergestellt.
                _task.Size = (Size)dest;
            }
        } 
        #endregion

    }
}
