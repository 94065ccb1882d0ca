/*
 * Pairs a whole number with a unit of time, such as 3 with Hour.
 */
namespace Polenter.DesktopReminder.Data
{
    public enum TimeUnit
    {
        Minute,
        Hour,
        Day,
        Week,
        Month
    }

    public class TimeOptions
    {
        public int Value { get; set; }
        public TimeUnit Unit { get; set; }
    }
}
