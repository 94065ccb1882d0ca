/*
 * Serves as the base dialog with OK and Cancel buttons anchored bottom-right. The buttons'
 * DialogResult values close a modal dialog. AcceptButton and CancelButton map Enter and Escape to
 * those buttons.
 */
namespace Polenter.DesktopReminder.Design
{
    using System.ComponentModel;
    using System.Drawing;
    using System.Windows.Forms;

    public class TwoButtonsForm : Form
    {
        private IContainer components;

        protected Button okButton;

        protected Button cancelButton;
        
        public TwoButtonsForm()
        {
            this.InitializeComponent();
            // This must follow InitializeComponent, which creates both buttons.
            this.AcceptButton = this.okButton;
            this.CancelButton = this.cancelButton;
            this.MinimizeBox = false;
            this.MaximizeBox = false;
            this.StartPosition = FormStartPosition.CenterParent;
        }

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
            this.okButton = new Button();
            this.cancelButton = new Button();
            this.SuspendLayout();
            this.okButton.Name = "okButton";
            this.okButton.Text = "OK";
            this.okButton.DialogResult = DialogResult.OK;
            this.okButton.Anchor = AnchorStyles.Bottom | AnchorStyles.Right;
            this.okButton.Location = new Point(32, 160);
            this.okButton.Size = new Size(75, 23);
            this.cancelButton.Name = "cancelButton";
            this.cancelButton.Text = "Cancel";
            this.cancelButton.DialogResult = DialogResult.Cancel;
            this.cancelButton.Anchor = AnchorStyles.Bottom | AnchorStyles.Right;
            this.cancelButton.Location = new Point(113, 160);
            this.cancelButton.Size = new Size(75, 23);
            this.Controls.Add(this.okButton);
            this.Controls.Add(this.cancelButton);
            this.ClientSize = new Size(200, 192);
            this.Name = "TwoButtonsForm";
            this.ResumeLayout(false);
        }
    }
}
