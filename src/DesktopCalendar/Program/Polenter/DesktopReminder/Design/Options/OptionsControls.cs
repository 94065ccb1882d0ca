namespace Polenter.DesktopReminder.Design.Options
{
    using System;
    using System.Drawing;
    using System.Windows.Forms;
    using DesktopReminder.Properties;
    using Polenter.DesktopReminder.Services;

    /// <summary>
    /// The names of the two sound settings
    /// </summary>
    public static class ClockReminder
    {
        public const string byf = "SingleSoundFile";
    }

    public static class WakeupReminder
    {
        public const string bym = "AlarmSoundFile";
    }

    /// <summary>
    /// A .wav file of one sound setting: a text box and a browse button
    /// </summary>
    public class SoundFileEditorControl : UserControl
    {
        private readonly TextBox textBoxFile = new TextBox { Location = new Point(0, 1), Width = 200, Anchor = AnchorStyles.Left | AnchorStyles.Top | AnchorStyles.Right };
        private readonly Button buttonBrowse = new Button { Text = "...", Size = new Size(30, 22), Anchor = AnchorStyles.Top | AnchorStyles.Right };
        private string settingName;

        public SoundFileEditorControl()
        {
            Size = new Size(236, 24);
            buttonBrowse.Location = new Point(206, 0);
            buttonBrowse.Click += buttonBrowse_Click;
            Controls.Add(textBoxFile);
            Controls.Add(buttonBrowse);
        }

        /// <summary>
        /// Binds the control to the sound setting of that name and shows it
        /// </summary>
        public void al18(string name)
        {
            settingName = name;
            textBoxFile.Text = (string)Settings.Default[name];
        }

        /// <summary>
        /// Stores the file in the bound setting
        /// </summary>
        public void j18()
        {
            Settings.Default[settingName] = textBoxFile.Text;
            Settings.Default.Save();
        }

        void buttonBrowse_Click(object sender, EventArgs e)
        {
            using (OpenFileDialog dialog = new OpenFileDialog { Filter = "Sound files (*.wav)|*.wav", FileName = textBoxFile.Text })
            {
                if (dialog.ShowDialog(this) == DialogResult.OK)
                    textBoxFile.Text = dialog.FileName;
            }
        }
    }

    /// <summary>
    /// Shows that the update check runs, and closes when it has ended
    /// </summary>
    public class UpdateFrontDialog : Form
    {
        private UpdateHandler updateHandler;

        public UpdateFrontDialog(bool automaticUpdate)
        {
            Label label = new Label { Text = "Checking for updates...", Location = new Point(12, 12), Size = new Size(236, 32) };
            Button closeButton = new Button { Text = "Close", DialogResult = DialogResult.Cancel, Location = new Point(173, 50), Size = new Size(75, 23) };
            Controls.Add(label);
            Controls.Add(closeButton);
            CancelButton = closeButton;
            Text = Application.ProductName;
            FormBorderStyle = FormBorderStyle.FixedDialog;
            MinimizeBox = MaximizeBox = false;
            StartPosition = FormStartPosition.CenterParent;
            ClientSize = new Size(260, 85);
        }

        /// <summary>
        /// Starts the verbose update check of the handler
        /// </summary>
        public void px(UpdateHandler handler)
        {
            updateHandler = handler;
            updateHandler.IsUpdatingChanged += updateHandler_IsUpdatingChanged;
            updateHandler.CheckForUpdateVerbosely();
        }

        /// <summary>
        /// Lets go of the handler
        /// </summary>
        public void py()
        {
            updateHandler.IsUpdatingChanged -= updateHandler_IsUpdatingChanged;
            updateHandler = null;
        }

        void updateHandler_IsUpdatingChanged(object sender, EventArgs e)
        {
            if (!updateHandler.IsUpdating)
                Close();
        }
    }

    /// <summary>
    /// An item of a list box that shows its text and holds a value
    /// </summary>
    public class ListItem
    {
        private readonly string text;

        public ListItem(string text, object value)
        {
            this.text = text;
            Value = value;
        }

        public object Value { get; }

        public override string ToString()
        {
            return text;
        }
    }
}
