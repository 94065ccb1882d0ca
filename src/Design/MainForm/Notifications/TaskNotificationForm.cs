/*
 * Shows one task's description and reminder time in a fixed tool window at the top right of the
 * primary screen's working area. Done sets the task's Done flag and passes the task on for
 * updating before closing. Close only closes the window.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using Polenter.DesktopReminder.Contracts;
using Polenter.DesktopReminder.Data;
using Polenter.DesktopReminder.Properties;
using Polenter.DesktopReminder.Services;

namespace Polenter.DesktopReminder.Design.MainForm.Notifications
{
    /// <summary>
    /// A small window that shows a due task
    /// </summary>
    internal class TaskNotificationForm : Form
    {
        private readonly ServiceDictionary services;
        private readonly Task task;

        public TaskNotificationForm(ServiceDictionary services, Task task)
        {
            this.services = services;
            this.task = task;

            Label descriptionLabel = new Label { Text = task.Description, Location = new Point(8, 8), Size = new Size(264, 48) };
            // The "g" format gives the short date and short time of the current culture.
            Label timeLabel = new Label { Text = task.RemindDate.ToString("g"), Location = new Point(8, 60), Size = new Size(264, 16) };
            Button doneButton = new Button { Name = "doneButton", Text = "Done", Location = new Point(116, 84), Size = new Size(75, 23) };
            Button closeButton = new Button { Name = "closeButton", Text = "Close", Location = new Point(197, 84), Size = new Size(75, 23) };
            doneButton.Click += doneButton_Click;
            closeButton.Click += delegate { Close(); };
            Controls.AddRange(new Control[] { descriptionLabel, timeLabel, doneButton, closeButton });

            Text = task.Description;
            FormBorderStyle = FormBorderStyle.FixedToolWindow;
            ShowInTaskbar = false;
            TopMost = Settings.Default.ShowNotificationAsTopMostWindow;
            ClientSize = new Size(280, 115);
            StartPosition = FormStartPosition.Manual;
            Rectangle workingArea = Screen.PrimaryScreen.WorkingArea;
            // ClientSize is already set, so Width includes the borders. The window's right edge
            // therefore meets the right edge of the working area.
            SetWindowPosition(workingArea.Right - Width, workingArea.Top);
        }

        public Task Task
        {
            get { return task; }
        }

        public void SetWindowPosition(int left, int top)
        {
            Location = new Point(left, top);
        }

        private void doneButton_Click(object sender, EventArgs e)
        {
            task.Done = true;
            // The flag is set on the task object itself before it is passed on, and the window
            // closes only after that.
            services.y7<ITaskManager>().UpdateTaskItem(task);
            Close();
        }
    }
}
