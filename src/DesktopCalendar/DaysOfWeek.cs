/*
 * Numbers the days from Monday 1 to Sunday 7, with None as 0.
 */
namespace Views
{
  internal enum DaysOfWeek
  {
    None,
    Monday,
    Tuesday,
    Wednesday,
    Thursday,
    Friday,
    Saturday,
    Sunday,
  }
}
