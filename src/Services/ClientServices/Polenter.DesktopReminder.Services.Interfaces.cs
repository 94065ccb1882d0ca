/*
 * Declares service contracts for tasks, the database and sound. ITaskManager loads and stores a
 * TaskCollection, by default or by a database file name. IDatabaseService opens or closes a file
 * and exposes a DatabaseChanged event. ISoundPlayer holds single and alarm sound files beside a
 * SoundPolicy.
 */
using System;
using System.Collections.Generic;
using Polenter.DesktopReminder.Data;
using Polenter.DesktopReminder.Services;

namespace Polenter.DesktopReminder.Contracts
{
   internal interface ITaskRepository
   {
      void UpdateTask(Task task);
      void RemoveTask(Task task);
      bool ContainsTask(Task task);
   }

   internal interface IDatabaseService
   {
      bool IsStarted { get; }
      void CloseDatabase();
      void OpenDefaultDatabase();

      string DatabaseFile { get; }
      void OpenDatabase(string databaseFile);
      event EventHandler DatabaseChanged;
   }


   internal interface ITaskManager
   {
      string Filter { get; set; }

      void AddTaskItem(Task task);
      void DeleteTaskItem(Task task);
      void UpdateTaskItem(Task task);
      void LoadTasks(string databaseFile);

      void StoreTasks();
      void StoreTasks(string  databaseFile);
      
      void RefreshTaskList();

      /// <summary>
      /// Receives the tasks to reorder together with preferedUnsubmittedTasksCount, an int for
      /// which the interface sets no range.
      /// </summary>
      void ReorderTasks(IEnumerable<Task> tasks, int preferedUnsubmittedTasksCount);
      TaskCollection Tasks { get; }

   }

   /// <summary>
   /// Inherits IDisposable, so whoever holds a player should dispose it when done.
   /// </summary>
   internal interface ISoundPlayer : IDisposable
   {
      void Play();
      void StopPlaying();
      bool IsPlaying { get; }
      
      string AlarmSoundFile { get; set; }
      string SingleSoundFile { get; set; }

      SoundPolicy SoundPolicy { get; set;}
      /// <summary>
      /// The default file names are read-only, unlike the settable AlarmSoundFile and
      /// SingleSoundFile.
      /// </summary>
      string DefaultSingleSoundFilename { get; }
      string DefaultAlarmSoundFilename { get; }
   }
}
