/*
 * Opens one notification window per call for a task that is not done and not snoozed past its
 * reminder, and stacks it beneath the open ones. Open windows are kept in a list that each window
 * leaves through OnAlarmFormClosed when it closes. RemoveTask drops the task's snooze entry and
 * closes its windows. FixedTimeProvider returns the one moment it was built with from every call,
 * and its date part as today.
 */
using Polenter.DesktopReminder;
using Polenter.DesktopReminder.Contracts;
using Polenter.DesktopReminder.Data;
using Polenter.DesktopReminder.Design.MainForm.Notifications;
using Polenter.DesktopReminder.Services;
using System;
using System.Collections.Generic;
using System.Windows.Forms;

#nullable disable
namespace Audio
{
  internal class NotificationScheduler : ITaskRepository
  {
    private readonly ServiceDictionary m_Services;
    private readonly Form m_MainForm;
    private readonly IList<TaskNotificationForm> m_TaskNotificationForms;
    private readonly Dictionary<Task, DateTime> m_SnoozedTasks;

    public NotificationScheduler(ServiceDictionary services, Form mainForm)
    {
      this.m_Services = services;
      this.m_MainForm = mainForm;
      this.m_TaskNotificationForms = (IList<TaskNotificationForm>) new List<TaskNotificationForm>();
      this.m_SnoozedTasks = new Dictionary<Task, DateTime>();
    }

    public void UpdateTask(Task task)
    {
      if (this.IsAlarmDisabled(task))
        return;
      // Each call opens a new window, even when one for the same task is already open;
      // ContainsTask reports whether one is.
      this.ShowTaskNotificationForm(task);
    }

    public void RemoveTask(Task task)
    {
      this.m_SnoozedTasks.Remove(task);
      this.CloseTaskNotificationForms(task);
    }

    private TaskNotificationForm ShowTaskNotificationForm(Task task)
    {
      TaskNotificationForm notificationForm1 = new TaskNotificationForm(this.m_Services, task);
      // Each open form overwrites the position, so the last form in the list wins: with its Top
      // 100 and Height 80, the new form goes to top 180 at that form's left edge.
      foreach (TaskNotificationForm notificationForm2 in (IEnumerable<TaskNotificationForm>) this.m_TaskNotificationForms)
      {
        int top = notificationForm2.Top + notificationForm2.Height;
        notificationForm1.SetWindowPosition(notificationForm2.Left, top);
      }
      notificationForm1.FormClosed += new FormClosedEventHandler(this.OnAlarmFormClosed);
      notificationForm1.Show((IWin32Window) this.m_MainForm);
      this.m_TaskNotificationForms.Add(notificationForm1);
      return notificationForm1;
    }

    private bool IsAlarmDisabled(Task task)
    {
      if (task.Done)
        return true;
      if (!this.m_SnoozedTasks.ContainsKey(task))
        return false;
      // A snooze time equal to RemindDate does not suppress the alarm; only a strictly later one
      // does.
      return this.m_SnoozedTasks[task] > task.RemindDate;
    }

    public bool ContainsTask(Task task)
    {
      foreach (TaskNotificationForm notificationForm in (IEnumerable<TaskNotificationForm>) this.m_TaskNotificationForms)
      {
        if (notificationForm.Task == task)
          return true;
      }
      return false;
    }

    private void CloseTaskNotificationForms(Task task)
    {
      // Walks a copy because closing a form raises FormClosed, whose handler removes it from the
      // list being walked.
      foreach (TaskNotificationForm notificationForm in new List<TaskNotificationForm>((IEnumerable<TaskNotificationForm>) this.m_TaskNotificationForms))
      {
        if (notificationForm.Task == task)
          notificationForm.Close();
      }
    }

    private void CloseAllAlarmForms()
    {
      foreach (TaskNotificationForm notificationForm in new List<TaskNotificationForm>((IEnumerable<TaskNotificationForm>) this.m_TaskNotificationForms))
        notificationForm.Close();
    }

    private void OnAlarmFormClosed(object sender, FormClosedEventArgs e)
    {
      // The check lets the handler ignore a form that is no longer in the list.
      if (!this.m_TaskNotificationForms.Contains((TaskNotificationForm) sender))
        return;
      this.m_TaskNotificationForms.Remove((TaskNotificationForm) sender);
    }
  }

  internal class FixedTimeProvider : ITimeProvider
  {
    private readonly DateTime m_CurrentTime;

    public FixedTimeProvider(DateTime currentTime) => this.m_CurrentTime = currentTime;

    public DateTime GetCurrentTime() => this.m_CurrentTime;

    public DateTime GetToday() => this.m_CurrentTime.Date;
  }
}
