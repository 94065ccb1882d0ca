/*
 * Drives the task edit form, the weekday picker and the time-span control through their controls,
 * checking that what is typed or clicked ends up in the task or in the returned values. Clicks and
 * key presses are simulated by calling the controls' protected On handlers through reflection.
 * Controls are found by their names, so renaming a control or a handler breaks these tests. Each
 * form is disposed by its using block.
 */
using System;
using System.Reflection;
using System.Windows.Forms;
using Polenter.DesktopReminder.Data;
using Polenter.DesktopReminder.Data.Logic;
using Polenter.DesktopReminder.Design.MainForm.Edit;
using Xunit;

namespace DesktopCalendar.Tests
{
    public class EditFormTests
    {
        /// <summary>
        /// GetMethod with NonPublic and Instance also finds protected methods inherited from base
        /// classes, such as LinkLabel's OnLinkClicked. A misspelled name returns null and ends in a
        /// NullReferenceException, and an overloaded name throws AmbiguousMatchException.
        /// </summary>
        private static void Raise(Control control, string method, EventArgs e)
        {
            control.GetType().GetMethod(method, BindingFlags.NonPublic | BindingFlags.Instance).Invoke(control, new object[] { e });
        }

        [Fact]
        public void NewTaskIsSavedFromItsFields()
        {
            Task task = new Task();
            using (ShortTermTaskEditForm form = new ShortTermTaskEditForm(task))
            {
                form.Show();
                Button ok = TestSupport.Find<Button>(form, "okButton");
                // A default Task opens with the new-task title, and OK stays disabled while the
                // description is empty.
                Assert.Equal("New task", form.Text);
                Assert.False(ok.Enabled);

                // Setting Text raises TextChanged at once, so OK is already enabled on the next
                // line.
                TestSupport.Find<TextBox>(form, "description_TextBox").Text = "Renew passport";
                Assert.True(ok.Enabled);
                TestSupport.Find<ComboBox>(form, "category_ComboBox").SelectedItem = "Work";
                // A value of 2 in the days timer should put the reminder two days after today,
                // which the RemindDate assertion below checks.
                TestSupport.Find<NumberComboBoxControl>(form, "daysTimerNumberComboBoxControl").Value = 2;
                // Closing with DialogResult OK is what copies the fields into the task; nothing is
                // asserted on the task before this point.
                form.DialogResult = DialogResult.OK;
                form.Close();

                Assert.Equal("Renew passport", task.Description);
                Assert.Equal("Work", task.Category);
                // Compares dates only, because this test does not fix the reminder's time of day.
                Assert.Equal(DateTime.Today.AddDays(2), task.RemindDate.Date);
                Assert.Equal(task.RemindDate, task.End);
            }
        }

        [Fact]
        public void TimerLinkSetsTheReminderFromNow()
        {
            // A reminder date of DateTime.MaxValue on an existing task opens the form in edit mode
            // with the reminder box unchecked.
            Task task = new Task { Description = "Tea", State = TaskState.Existing, RemindDate = DateTime.MaxValue };
            using (ShortTermTaskEditForm form = new ShortTermTaskEditForm(task))
            {
                form.Show();
                Assert.Equal("Edit task", form.Text);
                Assert.Equal("Tea", TestSupport.Find<TextBox>(form, "description_TextBox").Text);
                CheckBox reminder = TestSupport.Find<CheckBox>(form, "reminder_checkbox");
                Assert.False(reminder.Checked);

                TimerLabelControl timerLabel = TestSupport.Find<TimerLabelControl>(form, "timerLabelControl");
                // Links[1] is the label's second link. Clicking it should tick the reminder box
                // and set the time to about 30 minutes from now.
                Raise(timerLabel, "OnLinkClicked", new LinkLabelLinkClickedEventArgs(timerLabel.Links[1]));
                Assert.True(reminder.Checked);
                DateTime expected = DateTime.Now.AddMinutes(30);
                // The window of one minute either side of now plus 30 minutes absorbs the time
                // between the click and the read of DateTime.Now.
                Assert.InRange(TestSupport.Find<DayTimeControl>(form, "createDayTimeControl").Value, expected.AddMinutes(-1), expected.AddMinutes(1));
            }
        }

        [Fact]
        public void EmptyDescriptionIsRefused()
        {
            Task task = new Task { Description = "Keep me", State = TaskState.Existing };
            using (ShortTermTaskEditForm form = new ShortTermTaskEditForm(task))
            {
                form.Show();
                // A single space counts as empty, so saving should be refused.
                TestSupport.Find<TextBox>(form, "description_TextBox").Text = " ";
                form.DialogResult = DialogResult.OK;
                // Closes each message box that appears while form.Close runs and counts them.
                // Exactly one is expected: the refusal.
                int messages = TestSupport.WhileModal(TestSupport.IsMessageBox, box => box.Close(), form.Close);

                Assert.Equal(1, messages);
                // The form stays open and the task keeps its old description, so the refusal
                // happens before any field is copied.
                Assert.False(form.IsDisposed);
                Assert.Equal("Keep me", task.Description);
            }
        }

        [Fact]
        public void DaysOfWeekFormShowsAndReturnsTheCheckedDays()
        {
            // 9 December 2026 is a Wednesday, so with only Friday set the next reminder day is
            // Friday.
            DateTime wednesday = new DateTime(2026, 12, 9);
            using (DaysOfWeekForm form = new DaysOfWeekForm(new DaysOfWeek { Friday = true }, wednesday))
            {
                Label next = TestSupport.Find<Label>(form, "label2");
                Assert.Equal("The next reminder day is Friday.", next.Text);
                Assert.True(form.TaskDayOfWeek.Friday);

                LinkLabel selectAll = TestSupport.Find<LinkLabel>(form, "selectAllDaysLinkLabel");
                Raise(selectAll, "OnLinkClicked", new LinkLabelLinkClickedEventArgs(selectAll.Links[0]));
                // With every day set, today (Wednesday) is included, so the label switches to the
                // text for today.
                Assert.Equal("Today you will see a reminder.", next.Text);
                // IsSet takes day indexes 0 to 6, and every one of them must be set.
                for (int day = 0; day < 7; day++)
                    Assert.True(form.TaskDayOfWeek.IsSet(day));

                LinkLabel selectFirst = TestSupport.Find<LinkLabel>(form, "selectFirstDayLinkLabel");
                Raise(selectFirst, "OnLinkClicked", new LinkLabelLinkClickedEventArgs(selectFirst.Links[0]));
                // Select first day leaves only Monday set and clears the other days.
                Assert.Equal("The next reminder day is Monday.", next.Text);
                DaysOfWeek days = form.TaskDayOfWeek;
                Assert.True(days.Monday);
                Assert.False(days.Friday || days.Sunday || days.Wednesday);
            }
        }

        [Fact]
        public void TimeSpanControlOffersTheUnitsOfItsModeAndDigitsOnly()
        {
            using (TimeSpanControl control = new TimeSpanControl())
            {
                ComboBox units = TestSupport.Find<ComboBox>(control, "cmbUnit");
                control.InitializeMode(TimeSpanControlMode.Time);
                // Cast<object> lets Assert.Equal compare the items in order. Each InitializeMode
                // call replaces the unit list: Time offers minutes and hours, and Date offers
                // days, weeks and months.
                Assert.Equal(new object[] { TimeUnit.Minute, TimeUnit.Hour }, System.Linq.Enumerable.Cast<object>(units.Items));
                control.InitializeMode(TimeSpanControlMode.Date);
                Assert.Equal(new object[] { TimeUnit.Day, TimeUnit.Week, TimeUnit.Month }, System.Linq.Enumerable.Cast<object>(units.Items));

                // TimeOptions must give back the same value and unit, which is taken from the Date
                // list.
                control.TimeOptions = new TimeOptions { Value = 3, Unit = TimeUnit.Week };
                Assert.Equal(3, control.TimeOptions.Value);
                Assert.Equal(TimeUnit.Week, control.TimeOptions.Unit);

                ComboBox value = TestSupport.Find<ComboBox>(control, "cmbValue");
                KeyPressEventArgs letter = new KeyPressEventArgs('x');
                KeyPressEventArgs digit = new KeyPressEventArgs('7');
                // A Handled value of true means the key was rejected: 'x' is refused and '7' is
                // let through.
                Raise(value, "OnKeyPress", letter);
                Raise(value, "OnKeyPress", digit);
                Assert.True(letter.Handled);
                Assert.False(digit.Handled);
            }
        }
    }
}
