using System;
using System.Collections.Generic;
using System.Drawing;
using Polenter.DesktopReminder.Data.Logic;

namespace Polenter.DesktopReminder.Data
{
    /// <summary>
    /// A task with its reminder, as stored in the database file
    /// </summary>
    public class Task
    {
        public Task()
        {
            Description = "";
            Category = "";
            Start = End = RemindDate = DateTime.Now;
            Days = new DaysOfWeek();
        }

        public string Description { get; set; }
        public string Category { get; set; }
        public DateTime Start { get; set; }
        public DateTime End { get; set; }

        /// <summary>
        /// When the reminder is due; DateTime.MaxValue for a task without reminder.
        /// With days of the week set, only its time of day counts, on those days.
        /// </summary>
        public DateTime RemindDate { get; set; }
        public bool Done { get; set; }
        public DaysOfWeek Days { get; set; }
        public TaskState State { get; set; }
        public bool IsNew { get; set; }
        public Point Location { get; set; }
        public Size Size { get; set; }
        public int Sequence { get; set; }
    }

    public class TaskCollection : List<Task>
    {
    }

    /// <summary>
    /// The days of the week on which a task repeats
    /// </summary>
    public class DaysOfWeek
    {
        public bool Monday { get; set; }
        public bool Tuesday { get; set; }
        public bool Wednesday { get; set; }
        public bool Thursday { get; set; }
        public bool Friday { get; set; }
        public bool Saturday { get; set; }
        public bool Sunday { get; set; }

        /// <param name="day">(int)System.DayOfWeek, Sunday is 0</param>
        public bool IsSet(int day)
        {
            switch ((DayOfWeek)day)
            {
                case DayOfWeek.Monday: return Monday;
                case DayOfWeek.Tuesday: return Tuesday;
                case DayOfWeek.Wednesday: return Wednesday;
                case DayOfWeek.Thursday: return Thursday;
                case DayOfWeek.Friday: return Friday;
                case DayOfWeek.Saturday: return Saturday;
                default: return Sunday;
            }
        }
    }

    public class TaskChangeArgs : EventArgs
    {
    }

    public static class Internationalization
    {
        /// <param name="day">(int)System.DayOfWeek, Sunday is 0</param>
        public static string GetCurrentWeekday(int day)
        {
            return System.Globalization.CultureInfo.CurrentCulture.DateTimeFormat.GetDayName((DayOfWeek)day);
        }
    }
}

namespace Polenter.DesktopReminder.Data.Logic
{
    public enum TaskState
    {
        New,
        Existing
    }
}
