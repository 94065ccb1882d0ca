/*
 * Runs main-form commands from start to finish. They cover adding a task through two dialogs and
 * reading it back from the tasks file, and filtering, reordering, choosing a date, marking done
 * and removing in the task list. They also cover applying a proxy from the options dialog. Dialogs
 * are answered by handlers given to TestSupport.WhileModal while the command runs. The last test
 * changes the process-wide default web proxy and the saved proxy address, and restores both before
 * it ends.
 */
using System;
using System.Linq;
using System.Net;
using System.Windows.Forms;
using Audio;
using Polenter.DesktopReminder;
using Polenter.DesktopReminder.Configuration;
using Polenter.DesktopReminder.Data;
using Polenter.DesktopReminder.Design.MainForm;
using Polenter.DesktopReminder.Design.MainForm.Calendar;
using Polenter.DesktopReminder.Design.MainForm.Edit;
using Polenter.DesktopReminder.Design.Options;
using Xunit;

namespace DesktopCalendar.Tests
{
    public class MainFormTests
    {
        private static string[] ShownDescriptions(DesktopCalendarMainForm mainForm)
        {
            // Column 1 of each row holds the description, so the code reads SubItems[1] rather
            // than the first column.
            return mainForm.mainController.GetBrowser().Items.Cast<ListViewItem>().Select(item => item.SubItems[1].Text).ToArray();
        }

        [Fact]
        public void AddTaskCommandStoresATaskOnTheCheckedDays()
        {
            string file = TestSupport.TempFile("Tasks.xml");
            using (DesktopCalendarMainForm mainForm = TestSupport.NewMainForm(file))
            {
                // The handler runs once for each matching dialog, confirms it with OK, and the
                // count of 2 shows both dialogs appeared.
                int dialogs = TestSupport.WhileModal(form => form is DaysOfWeekForm || form is ShortTermTaskEditForm, form =>
                {
                    if (form is DaysOfWeekForm)
                        TestSupport.Find<CheckedListBox>(form, "daysOfWeekCheckedListBox").SetItemChecked(4, true);
                    else
                        TestSupport.Find<TextBox>(form, "description_TextBox").Text = "Take out the bins";
                    TestSupport.Find<Button>(form, "okButton").PerformClick();
                }, mainForm.AddTaskClick);

                Assert.Equal(2, dialogs);
                Assert.Equal(new[] { "Take out the bins" }, ShownDescriptions(mainForm));
                // The file is read back through a separate database object, so the check covers
                // what was written to disk and not the list in memory.
                DatabaseWatcher database = new DatabaseWatcher();
                database.OpenDatabase(file);
                Task stored = new TaskStorage(database).LoadTasks("").Single();
                database.CloseDatabase();
                Assert.Equal("Take out the bins", stored.Description);
                Assert.True(stored.Days.Friday);
                Assert.False(stored.Days.Monday);
            }
        }

        [Fact]
        public void ListShowsTheFilteredTasksOfTheSelectedDaysBySequence()
        {
            using (DesktopCalendarMainForm mainForm = TestSupport.NewMainForm())
            {
                TaskListPresenter presenter = mainForm.taskListPresenter;
                CalendarControl calendar = mainForm.mainController.GetCalendar();
                // The task dated last month stays out of today's view until the calendar is moved
                // to that date.
                DateTime lastMonth = DateTime.Today.AddMonths(-1);
                Task milk = new Task { Description = "Buy milk", Category = "Personal" };
                Task bob = new Task { Description = "Call Bob", Category = "Work" };
                Task old = new Task { Description = "Old", Start = lastMonth, End = lastMonth };
                foreach (Task task in new[] { milk, bob, old })
                    presenter.AddTaskItem(task);
                Assert.Equal(new[] { "Buy milk", "Call Bob" }, ShownDescriptions(mainForm));

                // Filtering ignores case and matches the category as well as the description:
                // "WORK" finds the Work category, and "milk" matches part of "Buy milk".
                presenter.Filter = "WORK";
                Assert.Equal(new[] { "Call Bob" }, ShownDescriptions(mainForm));
                presenter.Filter = "milk";
                Assert.Equal(new[] { "Buy milk" }, ShownDescriptions(mainForm));
                presenter.Filter = "";

                // Putting bob and milk at positions 0 and 1 pushes old, which is not shown, to
                // sequence 2.
                presenter.ReorderTasks(new[] { bob, milk }, 0);
                Assert.Equal(new[] { "Call Bob", "Buy milk" }, ShownDescriptions(mainForm));
                Assert.Equal(2, old.Sequence);

                calendar.SetDate(lastMonth);
                Assert.Equal(new[] { "Old" }, ShownDescriptions(mainForm));

                TaskBrowserControl browser = mainForm.mainController.GetBrowser();
                // Reading Handle makes sure the list's window exists before any item is selected.
                Assert.NotEqual(IntPtr.Zero, browser.Handle);
                browser.Items[0].Selected = true;
                // Marks the only row, old, as done. RemoveTaskClick then takes it off the list,
                // while the presenter still holds the other two tasks.
                mainForm.MarkAsDoneClick();
                Assert.True(old.Done);
                browser.Items[0].Selected = true;
                mainForm.RemoveTaskClick();
                Assert.Empty(ShownDescriptions(mainForm));
                Assert.Equal(2, presenter.Tasks.Count);
            }
        }

        [Fact]
        public void OptionsCommandAppliesTheProxy()
        {
            IWebProxy previous = WebRequest.DefaultWebProxy;
            using (DesktopCalendarMainForm mainForm = TestSupport.NewMainForm())
            {
                TestSupport.WhileModal(form => form is OptionsForm, form =>
                {
                    TestSupport.Find<CheckBox>(form, "checkBoxUseProxy").Checked = true;
                    TestSupport.Find<TextBox>(form, "textBoxProxyAddress").Text = "http://localhost:3128";
                    TestSupport.Find<Button>(form, "okButton").PerformClick();
                }, mainForm.OptionsClick);

                // Confirming the dialog replaces WebRequest.DefaultWebProxy with a WebProxy for
                // the address that was typed.
                WebProxy proxy = Assert.IsType<WebProxy>(WebRequest.DefaultWebProxy);
                Assert.Equal(new Uri("http://localhost:3128"), proxy.Address);
                // Clears the proxy address on al12() and calls akp(), then restores the earlier
                // default proxy, so later tests are not left with the localhost proxy.
                AppSettings.al12().ProxyAddress = "";
                AppSettings.al12().akp();
                WebRequest.DefaultWebProxy = previous;
            }
        }
    }
}
