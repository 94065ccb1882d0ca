/*
 * Declares three contracts: one for loading and storing tasks that raises an event after storing,
 * one for a timer that can be started, stopped and raises Tick, and one for getting the current
 * time and today's date.
 */
using System;
using Polenter.DesktopReminder.Data;

namespace Polenter.DesktopReminder.Contracts
{
   internal interface ITaskStorage
   {
      TaskCollection LoadTasks(string filter);
      void StoreTasks();
      void StoreTasks(string filepath);
      event EventHandler TasksStored;
   }

   internal interface ITimer
   {
      event EventHandler Tick;
      void Start();
      void Stop();
   }

   internal interface ITimeProvider
   {
      DateTime GetCurrentTime();
      DateTime GetToday();
   }
}
