/*
 * Lists tasks in a details view, one row per task. Each row keeps its Task in Tag, so SelectedTask
 * returns the object itself. Only one row can be selected.
 */
using System.Collections.Generic;
using System.Windows.Forms;
using Polenter.DesktopReminder.Data;

namespace Polenter.DesktopReminder.Design.MainForm
{
    /// <summary>
    /// The list of tasks: reminder time, description, category and done
    /// </summary>
    public class TaskBrowserControl : ListView
    {
        public TaskBrowserControl()
        {
            View = View.Details;
            FullRowSelect = true;
            HideSelection = false;
            MultiSelect = false;
            Columns.Add("Time", 110);
            Columns.Add("Description", 250);
            Columns.Add("Category", 90);
            Columns.Add("Done", 50);
        }

        public Task SelectedTask
        {
            // Returns null when no row is selected.
            get { return SelectedItems.Count == 0 ? null : (Task)SelectedItems[0].Tag; }
        }

        public void ShowTasks(IEnumerable<Task> tasks)
        {
            // BeginUpdate and EndUpdate keep the list from redrawing for every row while it is
            // rebuilt from scratch.
            BeginUpdate();
            Items.Clear();
            foreach (Task task in tasks)
            {
                // Tasks without a reminder, marked by DateTime.MaxValue, show an empty time.
                string time = task.RemindDate == System.DateTime.MaxValue ? "" : task.RemindDate.ToString("g");
                ListViewItem item = new ListViewItem(new[] { time, task.Description, task.Category, task.Done ? "\u2713" : "" });
                item.Tag = task;
                Items.Add(item);
            }
            EndUpdate();
        }
    }
}
