/*
 * Provides the options dialog for language, auto-start, update checks, proxy and sound files. The
 * constructor builds the controls, then LoadSettings fills them from services looked up through
 * y7<T>() and from the AppSettings object returned by al12(). Choosing a language re-captions the
 * whole form and passes the culture name to the language service. OK writes the values back to
 * AppSettings, saves them through akp(), changes auto-start only when needed and calls j18() on
 * both sound editors. The check-for-updates button runs that OK logic first and then opens the
 * update dialog.
 */
namespace Polenter.DesktopReminder.Design.Options
{
    using System;
    using System.Threading;
    using System.ComponentModel;
    using System.Drawing;
    using System.Windows.Forms;
    using DesktopReminder;
    using DesktopReminder.Configuration;
    using Polenter.DesktopReminder.Services;
    using DesktopReminder.Services.AutoStart;

    public class OptionsForm : TwoButtonsForm
    {
        private IContainer components;

        private GroupBox groupBox1;
        private Label label2;
        private CheckBox checkBoxOpenControlAtStart;
        private GroupBox groupBox2;
        private ComboBox comboBoxLanguages;
        private Label label5;
        private GroupBox groupBox3;
        private Label lableInfo;
        private LinkLabel linkLabelWebSite;
        private Button buttonCheckForUpdatesNow;
        private TextBox textBoxProxyAddress;
        private CheckBox checkBoxUseProxy;
        private Label label7;
        private GroupBox groupBox4;
        private Label label6;
        private Label label8;
        private SoundFileEditorControl soundFileEditorClock;
        private SoundFileEditorControl soundFileEditorWakeup;
        private CheckBox checkBox1;
        private Label label3;
        private LinkLabel linkLabel1;

        /// <summary>
        /// Set once in the constructor; every service lookup in this form goes through its
        /// y7&lt;T&gt;().
        /// </summary>
        private readonly ServiceDictionary services;

        /// <summary>
        /// Captured in LoadSettings and handed to the update dialog opened by
        /// buttonCheckForUpdatesNow_Click.
        /// </summary>
        private UpdateHandler updateHandler;

        protected override void Dispose(bool disposing)
        {
            if(disposing)
            {
                if(this.components != null)
                {
                    this.components.Dispose();
                }
            }
            base.Dispose(disposing);
        }

        void InitializeComponent()
        {
            this.groupBox1 = new GroupBox();
            this.label2 = new Label();
            this.checkBoxOpenControlAtStart = new CheckBox();
            this.groupBox2 = new GroupBox();
            this.comboBoxLanguages = new ComboBox();
            this.label5 = new Label();
            this.groupBox3 = new GroupBox();
            this.lableInfo = new Label();
            this.linkLabelWebSite = new LinkLabel();
            this.buttonCheckForUpdatesNow = new Button();
            this.textBoxProxyAddress = new TextBox();
            this.checkBoxUseProxy = new CheckBox();
            this.label7 = new Label();
            this.groupBox4 = new GroupBox();
            this.label6 = new Label();
            this.label8 = new Label();
            this.soundFileEditorClock = new SoundFileEditorControl();
            this.soundFileEditorWakeup = new SoundFileEditorControl();
            this.checkBox1 = new CheckBox();
            this.label3 = new Label();
            this.linkLabel1 = new LinkLabel();
            this.groupBox1.SuspendLayout();
            this.groupBox2.SuspendLayout();
            this.groupBox3.SuspendLayout();
            this.groupBox4.SuspendLayout();
            this.SuspendLayout();
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.Controls.Add(this.label2);
            this.groupBox1.Controls.Add(this.checkBoxOpenControlAtStart);
            this.label2.Name = "label2";
            this.checkBoxOpenControlAtStart.Name = "checkBoxOpenControlAtStart";
            this.groupBox2.Name = "groupBox2";
            this.groupBox2.Controls.Add(this.comboBoxLanguages);
            this.groupBox2.Controls.Add(this.label5);
            this.comboBoxLanguages.Name = "comboBoxLanguages";
            this.comboBoxLanguages.SelectedIndexChanged += new EventHandler(this.comboBoxLanguages_SelectedIndexChanged);
            this.label5.Name = "label5";
            this.groupBox3.Name = "groupBox3";
            this.groupBox3.Controls.Add(this.lableInfo);
            this.groupBox3.Controls.Add(this.linkLabelWebSite);
            this.groupBox3.Controls.Add(this.buttonCheckForUpdatesNow);
            this.groupBox3.Controls.Add(this.textBoxProxyAddress);
            this.groupBox3.Controls.Add(this.checkBoxUseProxy);
            this.groupBox3.Controls.Add(this.label7);
            this.groupBox3.Controls.Add(this.checkBox1);
            this.groupBox3.Controls.Add(this.label3);
            this.groupBox3.Controls.Add(this.linkLabel1);
            this.lableInfo.Name = "lableInfo";
            this.linkLabelWebSite.Name = "linkLabelWebSite";
            this.buttonCheckForUpdatesNow.Name = "buttonCheckForUpdatesNow";
            this.buttonCheckForUpdatesNow.Click += new EventHandler(this.buttonCheckForUpdatesNow_Click);
            this.textBoxProxyAddress.Name = "textBoxProxyAddress";
            this.checkBoxUseProxy.Name = "checkBoxUseProxy";
            this.checkBoxUseProxy.CheckedChanged += new EventHandler(this.checkBoxUseProxy_CheckedChanged);
            this.label7.Name = "label7";
            this.checkBox1.Name = "checkBox1";
            this.label3.Name = "label3";
            this.linkLabel1.Name = "linkLabel1";
            this.groupBox4.Name = "groupBox4";
            this.groupBox4.Controls.Add(this.label6);
            this.groupBox4.Controls.Add(this.label8);
            this.groupBox4.Controls.Add(this.soundFileEditorClock);
            this.groupBox4.Controls.Add(this.soundFileEditorWakeup);
            this.label6.Name = "label6";
            this.label8.Name = "label8";
            this.soundFileEditorClock.Name = "soundFileEditorClock";
            this.soundFileEditorWakeup.Name = "soundFileEditorWakeup";
            this.okButton.Click += new EventHandler(this.okButton_Click);
            this.Controls.Add(this.groupBox1);
            this.Controls.Add(this.groupBox2);
            this.Controls.Add(this.groupBox3);
            this.Controls.Add(this.groupBox4);
            this.Name = "OptionsForm";
            this.Load += new EventHandler(this.OptionsForm_Load);
            ComponentResourceManager resources = new ComponentResourceManager(typeof(OptionsForm));
            foreach (Control control in new Control[] { this.groupBox1, this.groupBox2, this.groupBox3, this.groupBox4, this.okButton, this.cancelButton })
            {
                resources.ApplyResources(control, control.Name);
                foreach (Control child in control.Controls)
                    resources.ApplyResources(child, child.Name);
            }
            resources.ApplyResources(this, "$this");
            this.groupBox1.ResumeLayout(false);
            this.groupBox2.ResumeLayout(false);
            this.groupBox3.ResumeLayout(false);
            this.groupBox4.ResumeLayout(false);
            this.ResumeLayout(false);
        }

        public OptionsForm(ServiceDictionary services)
        {
            // InitializeComponent must run before anything here touches label7 or the other
            // controls. The services field must be assigned before LoadSettings, which reads it.
            this.InitializeComponent();
            this.label7.Text = string.Format("v. {0}", UpdateInfo.y22());
            this.services = services;
            this.LoadSettings();
        }

        void LoadSettings()
        {
            ILanguageService languageService = this.services.y7<ILanguageService>();
            int count = languageService.Count;
            this.comboBoxLanguages.SuspendLayout();
            // BeginUpdate/EndUpdate keep the combo box from repainting once per added item.
            this.comboBoxLanguages.BeginUpdate();
            this.comboBoxLanguages.Items.Clear();
            for(int i = 0; i < count; i++)
            {
                LanguageData languageData = languageService.yi(i);
                ListItem listItem = new ListItem(languageData.yr, languageData.ys);
                this.comboBoxLanguages.Items.Add(listItem);
            }
            this.comboBoxLanguages.DropDownStyle = ComboBoxStyle.DropDownList;
            // Assigning SelectedIndex raises SelectedIndexChanged, which re-captions the whole
            // form in the stored language. A stored index outside 0..count-1 (other than -1)
            // throws ArgumentOutOfRangeException.
            this.comboBoxLanguages.SelectedIndex = AppSettings.al12().al11;
            this.comboBoxLanguages.EndUpdate();
            this.comboBoxLanguages.ResumeLayout(false);
            // With only one language, nothing can be chosen, so the group is hidden and the client
            // area shrinks by its height. For example, a 300 px tall form with a 60 px group
            // becomes 240 px.
            if(count == 1)
            {
                this.comboBoxLanguages.Visible = false;
                this.groupBox2.Visible = false;
                this.label5.Visible = false;
                ClientSize = new Size(
                    ClientSize.Width,
                    ClientSize.Height - this.groupBox2.Height);
            }

            IAutoStarter autoStarter = this.services.y7<IAutoStarter>();
            // The checkbox shows the live auto-start state rather than a stored setting.
            if(autoStarter.IsConfigured())
            {
                this.checkBoxOpenControlAtStart.Checked = true;
            }
            else
            {
                this.checkBoxOpenControlAtStart.Checked = false;
            }

            // The proxy provider's address is shown as the default text when no proxy is stored.
            string address = (this.services.y7<ProxyProvider>()).address;
            this.updateHandler = this.services.y7<UpdateHandler>();
            
            AppSettings appSettings = AppSettings.al12();
            // An empty ProxyAddress means "no proxy". okButton_Click writes "" when the box is
            // unchecked, so the value round-trips between the two methods.
            if(appSettings.ProxyAddress == "")
            {
                this.checkBoxUseProxy.Checked = false;
                this.textBoxProxyAddress.Text = address;
            }
            else
            {
                this.checkBoxUseProxy.Checked = true;
                this.textBoxProxyAddress.Text = appSettings.ProxyAddress;
            }
            this.checkBox1.Checked = appSettings.al13;
        }

        void checkBoxUseProxy_CheckedChanged(object sender, EventArgs e)
        {
            this.UpdateProxyAddressEnabled();
        }

        private void comboBoxLanguages_SelectedIndexChanged(object sender, EventArgs e)
        {
            // An index of -1 means nothing is selected, so there is no culture to apply.
            if(this.comboBoxLanguages.SelectedIndex != -1)
            {
                ListItem listItem = (ListItem)this.comboBoxLanguages.SelectedItem;
                string cultureRequested = (string)listItem.Value;
                // The culture name is the second ListItem argument from LoadSettings. It is
                // applied to the current thread before any caption below is reassigned.
                Thread.CurrentThread.CurrentCulture = new System.Globalization.CultureInfo(cultureRequested);
                this.groupBox1.Text = GlobalTexts.AppearanceGroupBoxText;
                this.groupBox2.Text = GlobalTexts.LanguageGroupBoxText;
                this.checkBoxOpenControlAtStart.Text = GlobalTexts.OptionsFormOpenControlAtStart;
                this.label5.Text = GlobalTexts.OptionsFormLanguageSelectionLabel;
                this.groupBox3.Text = GlobalTexts.OptionsFormUpdateGroupBoxText;
                this.lableInfo.Text = GlobalTexts.OptionsFormUpdateLabelText;
                this.buttonCheckForUpdatesNow.Text = GlobalTexts.OptionsFormButtonCheckForUpdates;
                this.checkBox1.Text = GlobalTexts.OptionsFormCheckBoxAutomaticUpdate;
                this.soundFileEditorClock.al18(ClockReminder.byf);
                this.soundFileEditorWakeup.al18(WakeupReminder.bym);
                this.Text = GlobalTexts.OptionsFormTitle;
                this.okButton.Text = GlobalTexts.OkButton;
                this.cancelButton.Text = GlobalTexts.CancelButton;
                this.services.y7<ILanguageService>().yu(cultureRequested);
            }
        }

        void OptionsForm_Load(object sender, EventArgs e)
        {
            // Checked is set in the constructor. CheckedChanged fires only if that value changed,
            // so Load covers the case where it stayed false.
            this.UpdateProxyAddressEnabled();
        }

        void UpdateProxyAddressEnabled()
        {
            this.textBoxProxyAddress.Enabled = this.checkBoxUseProxy.Checked;
        }

        void okButton_Click(object sender, EventArgs e)
        {
            // Settings are saved through akp() before auto-start is touched, so an auto-start
            // failure cannot prevent the save.
            AppSettings appSettings = AppSettings.al12();
            appSettings.al13 = this.checkBox1.Checked;
            appSettings.al11 = this.comboBoxLanguages.SelectedIndex;
            appSettings.open_instance = this.checkBoxOpenControlAtStart.Checked;
            appSettings.CheckForUpdates = this.checkBox1.Checked;
            appSettings.ProxyAddress = this.checkBoxUseProxy.Checked ? this.textBoxProxyAddress.Text : "";
            appSettings.akp();
            try
            {
                IAutoStarter autoStarter = this.services.y7<IAutoStarter>();
                // y23() or y77() is called only when the checkbox disagrees with the current
                // state. Leaving it unchanged makes no call.
                if(this.checkBoxOpenControlAtStart.Checked != autoStarter.IsConfigured())
                {
                    if(this.checkBoxOpenControlAtStart.Checked)
                    {
                        autoStarter.y23();
                    }
                    else
                    {
                        autoStarter.y77();
                    }
                }
            }
            catch(Exception exception)
            {
                // The error is only reported; the sound editors below still get their j18() call.
                MessageBox.Show(exception.Message, Application.ProductName, MessageBoxButtons.OK, MessageBoxIcon.Warning);
            }
            this.soundFileEditorClock.j18();
            this.soundFileEditorWakeup.j18();
        }

        void buttonCheckForUpdatesNow_Click(object sender, EventArgs e)
        {
            // Calling the OK handler directly saves the current values without closing this form,
            // because no DialogResult is set.
            this.okButton_Click(sender, e);
            using(UpdateFrontDialog updateFrontDialog = new UpdateFrontDialog(this.checkBox1.Checked))
            {
                // px() is called before the dialog is shown and py() after it closes. The using
                // block disposes the dialog.
                updateFrontDialog.px(this.updateHandler);
                updateFrontDialog.ShowDialog();
                updateFrontDialog.py();
            }
        }
    }
}
