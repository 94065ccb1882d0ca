/*
 * Declares client contracts for showing an editor for one Task, for a scheduler that can start,
 * stop and refresh, and for getting or setting a TaskViewState with a StateChanged event.
 */
using System.Windows.Forms;
using Polenter.DesktopReminder.Data;
using Polenter.DesktopReminder.Services;
using System;

namespace Polenter.DesktopReminder.Contracts 
{
   internal interface ITaskEditorView 
   {
      void ShowEditor(Task task);
   }
   
   internal interface IReminderScheduler
   {
      void Start();
      void Stop();
      void Refresh();
   }

   internal interface ITaskViewState
   {
      TaskViewState GetViewState();
      void SetViewState(TaskViewState viewState, bool refresh);
      event EventHandler StateChanged;
   }
}
