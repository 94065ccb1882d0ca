using System;
using System.Windows.Forms;
using Polenter.DesktopReminder.Common;

namespace Polenter.DesktopReminder.Design.MainForm.Calendar
{
    /// <summary>
    /// The month calendar; the days selected in it choose the tasks that the task list shows
    /// </summary>
    public class CalendarControl : MonthCalendar, ITimeBroadcast
    {
        public event EventHandler DayContentRequested;

        /// <summary>
        /// Whether the date is one of the selected days
        /// </summary>
        public bool IsWithin(DateTime date)
        {
            return date.Date >= SelectionStart.Date && date.Date <= SelectionEnd.Date;
        }

        public void BroadcastTime(DateTime dateTime)
        {
            if (TodayDate != dateTime.Date)
                TodayDate = dateTime.Date;
        }

        public override void Refresh()
        {
            base.Refresh();
            OnDayContentRequested();
        }

        protected override void OnDateChanged(DateRangeEventArgs drevent)
        {
            base.OnDateChanged(drevent);
            OnDayContentRequested();
        }

        private void OnDayContentRequested()
        {
            DayContentRequested?.Invoke(this, EventArgs.Empty);
        }
    }
}
