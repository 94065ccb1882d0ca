/*
 * Checks the notification behaviour. The scheduler opens one notification form for each task that
 * is not done and closes it when the task is removed. The form's done button marks the task and
 * stores it. The reminder scheduler opens each due task only once as fixed clock times are set.
 * Open notifications are found through Application.OpenForms, so a form left open by one test
 * would be seen by the next, and each test closes its own.
 */
using System;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using Audio;
using Polenter.DesktopReminder;
using Polenter.DesktopReminder.Data;
using Polenter.DesktopReminder.Design.MainForm.Notifications;
using Xunit;

namespace DesktopCalendar.Tests
{
    public class NotificationTests
    {
        private static TaskNotificationForm[] OpenNotifications()
        {
            // The order assertions below rely on OpenForms keeping the forms in the order they
            // were opened.
            return Application.OpenForms.OfType<TaskNotificationForm>().ToArray();
        }

        [Fact]
        public void SchedulerShowsADueTaskAndClosesItOnRemove()
        {
            using (DesktopCalendarMainForm mainForm = TestSupport.NewMainForm())
            {
                NotificationScheduler scheduler = (NotificationScheduler)mainForm.mainController.GetAppState();
                Task due = new Task { Description = "Due" };
                Task alsoDue = new Task { Description = "Also due" };
                // A done task is not kept by the scheduler and gets no form.
                Task done = new Task { Description = "Done", Done = true };
                scheduler.UpdateTask(due);
                scheduler.UpdateTask(alsoDue);
                scheduler.UpdateTask(done);

                Assert.True(scheduler.ContainsTask(due));
                Assert.False(scheduler.ContainsTask(done));
                TaskNotificationForm[] forms = OpenNotifications();
                Assert.Equal(new[] { due, alsoDue }, forms.Select(f => f.Task));
                Rectangle workingArea = Screen.PrimaryScreen.WorkingArea;
                // Every form must lie wholly within the primary screen's working area.
                Assert.All(forms, f => Assert.True(workingArea.Contains(f.Bounds), f.Bounds + " lies outside " + workingArea));
                // The second form sits directly below the first: its top-left corner equals the
                // first form's bottom-left corner.
                Assert.Equal(new Point(forms[0].Left, forms[0].Bottom), forms[1].Location);

                scheduler.RemoveTask(due);
                scheduler.RemoveTask(alsoDue);
                Assert.False(scheduler.ContainsTask(due));
                Assert.Empty(OpenNotifications());
            }
        }

        [Fact]
        public void DoneButtonMarksTheTaskDoneAndStoresIt()
        {
            string file = TestSupport.TempFile("Tasks.xml");
            using (DesktopCalendarMainForm mainForm = TestSupport.NewMainForm(file))
            {
                Task task = new Task { Description = "Water the plants" };
                mainForm.taskListPresenter.AddTaskItem(task);
                // Built directly rather than through the scheduler, so only the done button's
                // effect is tested.
                TaskNotificationForm form = new TaskNotificationForm(World.Services, task);
                form.Show();
                TestSupport.Find<Button>(form, "doneButton").PerformClick();

                Assert.True(task.Done);
                // Clicking done also closes the form, so the form is disposed.
                Assert.True(form.IsDisposed);
                DatabaseWatcher database = new DatabaseWatcher();
                database.OpenDatabase(file);
                Assert.True(new TaskStorage(database).LoadTasks("").Single().Done);
                database.CloseDatabase();
            }
        }

        [Fact]
        public void ReminderSchedulerHandsOverEachDueTaskOnce()
        {
            using (DesktopCalendarMainForm mainForm = TestSupport.NewMainForm())
            {
                MainController controller = mainForm.mainController;
                // 8 December 2026 at 08:00 is a Tuesday, and wednesday is the next day at 10:00.
                DateTime tuesday = new DateTime(2026, 12, 8, 8, 0, 0);
                DateTime wednesday = tuesday.AddDays(1).AddHours(2);
                // missed fell due three days before the first clock time, due and done 30 minutes
                // before wednesday, and later one minute after wednesday.
                Task missed = new Task { Description = "Missed while closed", RemindDate = tuesday.AddDays(-3) };
                Task due = new Task { Description = "Due at the tick", RemindDate = wednesday.AddMinutes(-30) };
                Task done = new Task { Description = "Done", RemindDate = wednesday.AddMinutes(-30), Done = true };
                Task later = new Task { Description = "Later", RemindDate = wednesday.AddMinutes(1) };
                // Both weekday tasks remind at 09:00 on Tuesday, after the first clock time. At
                // Wednesday 10:00 only the Wednesday one should fire.
                Task onWednesdays = new Task { Description = "Wednesdays", RemindDate = tuesday.AddHours(1), Days = new DaysOfWeek { Wednesday = true } };
                Task onThursdays = new Task { Description = "Thursdays", RemindDate = tuesday.AddHours(1), Days = new DaysOfWeek { Thursday = true } };
                foreach (Task task in new[] { missed, due, done, later, onWednesdays, onThursdays })
                    mainForm.taskListPresenter.AddTaskItem(task);

                controller.SetTimeProvider(new FixedTimeProvider(tuesday));
                mainForm.reminderScheduler.Start();
                // At Tuesday 08:00 only the overdue task opens, because every other task is still
                // in the future or tied to another weekday.
                Assert.Equal(new[] { missed }, OpenNotifications().Select(f => f.Task));

                // Closing it before the clock moves shows that missed is not opened a second time.
                OpenNotifications()[0].Close();
                controller.SetTimeProvider(new FixedTimeProvider(wednesday));
                // Pumps messages so the timer can tick, until two notifications are open.
                Assert.True(TestSupport.PumpUntil(() => OpenNotifications().Length == 2));
                // Keeps pumping with a condition that never holds, giving further ticks a chance
                // to open duplicates, which the assertion below rules out.
                TestSupport.PumpUntil(() => false, 1500);
                mainForm.reminderScheduler.Stop();

                Assert.Equal(new[] { "Due at the tick", "Wednesdays" }, OpenNotifications().Select(f => f.Task.Description).OrderBy(d => d));
                // A tick also moves the calendar's today to the date of the clock.
                Assert.Equal(wednesday.Date, mainForm.mainController.GetCalendar().TodayDate);
                foreach (TaskNotificationForm form in OpenNotifications())
                    form.Close();
            }
        }
    }
}
