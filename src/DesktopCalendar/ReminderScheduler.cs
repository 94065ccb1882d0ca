using Polenter.DesktopReminder.Contracts;
using Polenter.DesktopReminder.Data;
using System;

#nullable disable
namespace Audio
{
  /// <summary>
  /// On each tick of the main controller's timer, broadcasts the time and hands each task that
  /// fell due since the last tick, and is not done or already shown, to the task repository.
  /// </summary>
  internal class ReminderScheduler : IReminderScheduler
  {
    private readonly MainController m_Components;
    private DateTime m_LastCheck = DateTime.MinValue;

    public ReminderScheduler(MainController components) => this.m_Components = components;

    /// <summary>
    /// Shows the tasks that fell due while the program was closed, then checks on each tick.
    /// </summary>
    public void Start()
    {
      this.m_Components.GetTimer().Tick += new EventHandler(this.TimerTick);
      this.Refresh();
      this.m_Components.GetTimer().Start();
    }

    public void Stop()
    {
      this.m_Components.GetTimer().Stop();
      this.m_Components.GetTimer().Tick -= new EventHandler(this.TimerTick);
    }

    private void TimerTick(object sender, EventArgs e) => this.Refresh();

    public void Refresh()
    {
      DateTime now = this.m_Components.GetTimeProvider().GetCurrentTime();
      this.m_Components.GetTimeBroadcast().BroadcastTime(now);
      ITaskRepository repository = this.m_Components.GetAppState();
      foreach (Task task in this.m_Components.GetStorage().LoadTasks(""))
      {
        if (!task.Done && !repository.ContainsTask(task) && ReminderScheduler.IsDue(task, this.m_LastCheck, now))
          repository.UpdateTask(task);
      }
      this.m_LastCheck = now;
    }

    /// <summary>
    /// Whether the task's reminder fell within (from, to]. A task with days of the week is due on
    /// those days at its reminder's time of day, from its reminder on (within the last week).
    /// </summary>
    private static bool IsDue(Task task, DateTime from, DateTime to)
    {
      if (!ReminderScheduler.Repeats(task.Days))
        return from < task.RemindDate && task.RemindDate <= to;
      for (DateTime day = to.Date; day >= from.Date && day > to.Date.AddDays(-7.0); day = day.AddDays(-1.0))
      {
        DateTime time = day + task.RemindDate.TimeOfDay;
        if (task.Days.IsSet((int) day.DayOfWeek) && from < time && time <= to && time >= task.RemindDate)
          return true;
      }
      return false;
    }

    private static bool Repeats(DaysOfWeek days)
    {
      for (int day = 0; day < 7; ++day)
      {
        if (days.IsSet(day))
          return true;
      }
      return false;
    }
  }
}
