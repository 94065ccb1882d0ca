/*
 * Supplies the system clock and a Windows Forms timer that ticks every 1000 milliseconds.
 */
using Polenter.DesktopReminder.Contracts;
using System;
using System.Windows.Forms;

#nullable disable
namespace Audio
{
  internal class SystemTimeProvider : ITimeProvider
  {
    public DateTime GetCurrentTime() => DateTime.Now;

    public DateTime GetToday() => DateTime.Today;
  }

  internal class UpdateTimer : Timer, ITimer
  {
    public UpdateTimer() => this.Interval = 1000;
  }
}
