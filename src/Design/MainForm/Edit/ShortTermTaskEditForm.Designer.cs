namespace Polenter.DesktopReminder.Design.MainForm.Edit
{
    partial class ShortTermTaskEditForm
    {
        /// <summary>
        /// Erforderliche Designervariable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Verwendete Ressourcen bereinigen.
        /// </summary>
        /// <param name="disposing">True, wenn verwaltete Ressourcen gelöscht werden sollen; andernfalls False.</param>
        protected override void Dispose(bool disposing) {
            if (disposing && (components != null)) {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Vom Designer generierter Code

        /// <summary>
        /// Erforderliche Methode für die Designerunterstützung.
        /// Der Inhalt der Methode darf nicht mit dem Code-Editor geändert werden.
        /// </summary>
        private void InitializeComponent() {
            this.label1 = new System.Windows.Forms.Label();
            this.label2 = new System.Windows.Forms.Label();
            this.show_RadioButton = new System.Windows.Forms.RadioButton();
            this.hide_RadioButton = new System.Windows.Forms.RadioButton();
            this.priority_label = new System.Windows.Forms.Label();
            this.category_label = new System.Windows.Forms.Label();
            this.category_ComboBox = new System.Windows.Forms.ComboBox();
            this.dateDescription_Label = new System.Windows.Forms.Label();
            this.createDayTimeControl = new Polenter.DesktopReminder.Design.MainForm.Edit.DayTimeControl();
            this.description_label = new System.Windows.Forms.Label();
            this.description_TextBox = new System.Windows.Forms.TextBox();
            this.reminder_checkbox = new System.Windows.Forms.CheckBox();
            this.addReminder_LinkLabel = new System.Windows.Forms.LinkLabel();
            this.dateTime_label = new System.Windows.Forms.Label();
            this.daysTimerNumberComboBoxControl = new Polenter.DesktopReminder.Design.MainForm.Edit.NumberComboBoxControl();
            this.hoursTimersNumberComboBoxControl = new Polenter.DesktopReminder.Design.MainForm.Edit.NumberComboBoxControl();
            this.timerLabelControl = new Polenter.DesktopReminder.Design.MainForm.Edit.TimerLabelControl();
            this.SuspendLayout();
            // 
            // cancel_Button
            // 
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(ShortTermTaskEditForm));
            this.cancelButton.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.cancelButton.Image = null;
            this.cancelButton.Location = new System.Drawing.Point(138, 240);
            // 
            // ok_Button
            // 
            this.okButton.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            resources.ApplyResources(this.okButton, "ok_Button");
            this.okButton.Image = null;
            this.okButton.Location = new System.Drawing.Point(19, 240);
            // 
            // label1
            // 
            resources.ApplyResources(this.label1, "label1");
            this.label1.Name = "label1";
            // 
            // label2
            // 
            resources.ApplyResources(this.label2, "label2");
            this.label2.Name = "label2";
            // 
            // show_RadioButton
            // 
            this.show_RadioButton.CheckAlign = System.Drawing.ContentAlignment.TopLeft;
            resources.ApplyResources(this.show_RadioButton, "show_RadioButton");
            this.show_RadioButton.Name = "show_RadioButton";
            this.show_RadioButton.TextAlign = System.Drawing.ContentAlignment.TopCenter;
            this.show_RadioButton.UseVisualStyleBackColor = true;
            // 
            // hide_RadioButton
            // 
            this.hide_RadioButton.CheckAlign = System.Drawing.ContentAlignment.TopLeft;
            resources.ApplyResources(this.hide_RadioButton, "hide_RadioButton");
            this.hide_RadioButton.Checked = true;
            this.hide_RadioButton.Name = "hide_RadioButton";
            this.hide_RadioButton.TabStop = true;
            this.hide_RadioButton.TextAlign = System.Drawing.ContentAlignment.TopCenter;
            this.hide_RadioButton.UseVisualStyleBackColor = true;
            // 
            // priority_label
            // 
            resources.ApplyResources(this.priority_label, "priority_label");
            this.priority_label.Name = "priority_label";
            // 
            // category_label
            // 
            resources.ApplyResources(this.category_label, "category_label");
            this.category_label.Name = "category_label";
            // 
            // category_ComboBox
            // 
            this.category_ComboBox.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)
            | System.Windows.Forms.AnchorStyles.Left)));
            this.category_ComboBox.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            resources.ApplyResources(this.category_ComboBox, "category_ComboBox");
            this.category_ComboBox.Name = "category_ComboBox";
            this.category_ComboBox.Sorted = true;
            // 
            // dateDescription_Label
            // 
            resources.ApplyResources(this.dateDescription_Label, "dateDescription_Label");
            this.dateDescription_Label.Name = "dateDescription_Label";
            // 
            // createDayTimeControl
            // 
            resources.ApplyResources(this.createDayTimeControl, "createDayTimeControl");
            this.createDayTimeControl.BackColor = System.Drawing.SystemColors.Window;
            this.createDayTimeControl.Name = "createDayTimeControl";
            this.createDayTimeControl.DateChanged += new System.EventHandler(this.DateTimerControlDateChanged);
            this.createDayTimeControl.TimeChanged += new System.EventHandler(this.DateTimerControlTimeChanged);
            // 
            // description_label
            // 
            resources.ApplyResources(this.description_label, "description_label");
            this.description_label.Name = "description_label";
            // 
            // description_TextBox
            // 
            this.description_TextBox.AcceptsReturn = true;
            this.description_TextBox.AcceptsTab = true;
            this.description_TextBox.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
            | System.Windows.Forms.AnchorStyles.Left)));
            resources.ApplyResources(this.description_TextBox, "description_TextBox");
            this.description_TextBox.Name = "description_TextBox";
            this.description_TextBox.KeyDown += new System.Windows.Forms.KeyEventHandler(this.DescriptionTextBoxKeyDown);
            // 
            // reminder_checkbox
            // 
            resources.ApplyResources(this.reminder_checkbox, "reminder_checkbox");
            this.reminder_checkbox.CheckAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.reminder_checkbox.Checked = true;
            this.reminder_checkbox.CheckState = System.Windows.Forms.CheckState.Checked;
            this.reminder_checkbox.Name = "reminder_checkbox";
            this.reminder_checkbox.UseVisualStyleBackColor = true;
            this.reminder_checkbox.CheckedChanged += new System.EventHandler(this.ReminderCheckboxCheckedChanged);
            // 
            // addReminder_LinkLabel
            // 
            this.addReminder_LinkLabel.ActiveLinkColor = System.Drawing.Color.DarkBlue;
            this.addReminder_LinkLabel.AutoEllipsis = true;
            this.addReminder_LinkLabel.Image = null;
            resources.ApplyResources(this.addReminder_LinkLabel, "addReminder_LinkLabel");
            this.addReminder_LinkLabel.LinkBehavior = System.Windows.Forms.LinkBehavior.NeverUnderline;
            this.addReminder_LinkLabel.Name = "addReminder_LinkLabel";
            this.addReminder_LinkLabel.TabStop = true;
            this.addReminder_LinkLabel.UseMnemonic = false;
            this.addReminder_LinkLabel.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.AddReminderLinkLabelLinkClicked);
            // 
            // dateTime_label
            // 
            resources.ApplyResources(this.dateTime_label, "dateTime_label");
            this.dateTime_label.Name = "dateTime_label";
            // 
            // daysTimerNumberComboBoxControl
            // 
            resources.ApplyResources(this.daysTimerNumberComboBoxControl, "daysTimerNumberComboBoxControl");
            this.daysTimerNumberComboBoxControl.Name = "daysTimerNumberComboBoxControl";
            // 
            // hoursTimersNumberComboBoxControl
            // 
            resources.ApplyResources(this.hoursTimersNumberComboBoxControl, "hoursTimersNumberComboBoxControl");
            this.hoursTimersNumberComboBoxControl.Name = "hoursTimersNumberComboBoxControl";
            // 
            // timerLabelControl
            // 
            resources.ApplyResources(this.timerLabelControl, "timerLabelControl");
            this.timerLabelControl.BackColor = System.Drawing.Color.Transparent;
            this.timerLabelControl.Name = "timerLabelControl";
            this.timerLabelControl.SelectedTime = System.TimeSpan.Parse("00:00:00");
            this.timerLabelControl.TimeSelected += new System.EventHandler(this.TimerControlTimeSelected);
            // 
            // ShortTermTaskEditForm
            // 
            resources.ApplyResources(this, "$this");
            this.Controls.Add(this.addReminder_LinkLabel);
            this.Controls.Add(this.timerLabelControl);
            this.Controls.Add(this.dateDescription_Label);
            this.Controls.Add(this.hoursTimersNumberComboBoxControl);
            this.Controls.Add(this.daysTimerNumberComboBoxControl);
            this.Controls.Add(this.createDayTimeControl);
            this.Controls.Add(this.dateTime_label);
            this.Controls.Add(this.label2);
            this.Controls.Add(this.category_label);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.priority_label);
            this.Controls.Add(this.reminder_checkbox);
            this.Controls.Add(this.description_TextBox);
            this.Controls.Add(this.description_label);
            this.Controls.Add(this.hide_RadioButton);
            this.Controls.Add(this.show_RadioButton);
            this.Controls.Add(this.category_ComboBox);
            this.MaximizeBox = true;
            this.MinimizeBox = true;
            this.Name = "ShortTermTaskEditForm";
            this.ShowInTaskbar = false;
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.ShortTermTaskEditFormFormClosing);
            this.Shown += new System.EventHandler(this.ShortTermTaskEditFormShown);
            this.ResizeEnd += new System.EventHandler(this.ShortTermTaskEditForm_ResizeEnd);
            this.Resize += new System.EventHandler(this.ShortTermTaskEditForm_Resize);
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        #endregion

        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.RadioButton show_RadioButton;
        private System.Windows.Forms.RadioButton hide_RadioButton;
        private System.Windows.Forms.Label priority_label;
        private System.Windows.Forms.Label category_label;
        private System.Windows.Forms.ComboBox category_ComboBox;
        private System.Windows.Forms.Label dateDescription_Label;
        private DayTimeControl createDayTimeControl;
        private System.Windows.Forms.Label description_label;
        private System.Windows.Forms.TextBox description_TextBox;
        private System.Windows.Forms.CheckBox reminder_checkbox;
        private System.Windows.Forms.LinkLabel addReminder_LinkLabel;
        private System.Windows.Forms.Label dateTime_label;
        private NumberComboBoxControl daysTimerNumberComboBoxControl;
        private NumberComboBoxControl hoursTimersNumberComboBoxControl;
        private TimerLabelControl timerLabelControl;
    }
}
