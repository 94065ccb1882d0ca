/*
 * Writes a weekday name and date into a link label and makes its font bold. The date is offset
 * from a fixed current date by whole weeks, set by a week base minus 3. Some day values also add
 * one or two days. SetDays then advances the week base, so repeated calls step further ahead.
 */
using System;
using System.Drawing;
using System.Globalization;
using System.Windows.Forms;
using Polenter.DesktopReminder.Data;

#nullable disable
namespace Views
{
  internal class DayLinkLabelBinder
  {
    private readonly LinkLabel m_LinkLabel;
    private readonly DateTime m_CurrentDate;
    private int m_WeekBase;

    public DayLinkLabelBinder(LinkLabel linkLabel, int weekBase, DateTime currentDate)
    {
      this.m_LinkLabel = linkLabel;
      this.m_WeekBase = weekBase;
      this.m_CurrentDate = currentDate;
    }

    private void IncrementWeekBase(int increment) => this.m_WeekBase += increment;

    /// <summary>
    /// Example: week base 3 and Monday gives the current date plus 2 days, and the base becomes 7.
    /// A second Monday call then gives plus 2 + 28 = 30 days. Tuesday adds 1 day and 2 to the base.
    /// None adds nothing and leaves the base as it is. Every other value adds no days but 1 to the
    /// base.
    /// </summary>
    public void SetDays(DaysOfWeek day)
    {
      switch (day)
      {
        case DaysOfWeek.None:
          this.m_LinkLabel.Text = DayLinkLabelBinder.ConvertToString(this.m_CurrentDate.AddDays((double) (7 * (this.m_WeekBase - 3))));
          break;
        case DaysOfWeek.Monday:
          this.m_LinkLabel.Text = DayLinkLabelBinder.ConvertToString(this.m_CurrentDate.AddDays((double) (2 + 7 * (this.m_WeekBase - 3))));
          this.IncrementWeekBase(4);
          break;
        case DaysOfWeek.Tuesday:
          this.m_LinkLabel.Text = DayLinkLabelBinder.ConvertToString(this.m_CurrentDate.AddDays((double) (1 + 7 * (this.m_WeekBase - 3))));
          this.IncrementWeekBase(2);
          break;
        default:
          this.m_LinkLabel.Text = DayLinkLabelBinder.ConvertToString(this.m_CurrentDate.AddDays((double) (7 * (this.m_WeekBase - 3))));
          this.IncrementWeekBase(1);
          break;
      }
      // Builds a new bold Font from the label's current font on every call.
      this.m_LinkLabel.Font = new Font(this.m_LinkLabel.Font, FontStyle.Bold);
    }

    private static string ConvertToString(DateTime rootDate)
    {
      // Monday to Saturday map to 1 to 6 and Sunday falls to the default 0, matching
      // System.DayOfWeek's own numbering. The name is followed by the date's general
      // current-culture string, which includes the time.
      switch (rootDate.DayOfWeek)
      {
        case DayOfWeek.Monday:
          return Internationalization.GetCurrentWeekday(1).ToString((IFormatProvider) CultureInfo.CurrentCulture) + " " + rootDate.ToString((IFormatProvider) CultureInfo.CurrentCulture);
        case DayOfWeek.Tuesday:
          return Internationalization.GetCurrentWeekday(2).ToString((IFormatProvider) CultureInfo.CurrentCulture) + " " + rootDate.ToString((IFormatProvider) CultureInfo.CurrentCulture);
        case DayOfWeek.Wednesday:
          return Internationalization.GetCurrentWeekday(3).ToString((IFormatProvider) CultureInfo.CurrentCulture) + " " + rootDate.ToString((IFormatProvider) CultureInfo.CurrentCulture);
        case DayOfWeek.Thursday:
          return Internationalization.GetCurrentWeekday(4).ToString((IFormatProvider) CultureInfo.CurrentCulture) + " " + rootDate.ToString((IFormatProvider) CultureInfo.CurrentCulture);
        case DayOfWeek.Friday:
          return Internationalization.GetCurrentWeekday(5).ToString((IFormatProvider) CultureInfo.CurrentCulture) + " " + rootDate.ToString((IFormatProvider) CultureInfo.CurrentCulture);
        case DayOfWeek.Saturday:
          return Internationalization.GetCurrentWeekday(6).ToString((IFormatProvider) CultureInfo.CurrentCulture) + " " + rootDate.ToString((IFormatProvider) CultureInfo.CurrentCulture);
        default:
          return Internationalization.GetCurrentWeekday(0).ToString((IFormatProvider) CultureInfo.CurrentCulture) + " " + rootDate.ToString((IFormatProvider) CultureInfo.CurrentCulture);
      }
    }
  }
}
