/*
 * Holds the task list shown beside the calendar. Tasks are loaded from storage under a text
 * filter, kept only if they match that filter and touch the calendar selection, sorted by
 * Sequence, and passed to the browser control. Each add, update, delete or reorder is saved
 * through storage and then reloaded with the same filter. LoadTasks must run before
 * RefreshTaskList or AddTaskItem, because m_Tasks starts out null.
 */
using System;
using System.Collections.Generic;
using Polenter.DesktopReminder.Contracts;
using Polenter.DesktopReminder.Data;
using Polenter.DesktopReminder.Data.Logic;

namespace Audio
{
    internal partial class TaskListPresenter : ITaskManager
    {
        private readonly MainController m_Components;
        private TaskCollection m_Tasks;
        private string m_filter;
        private string m_filterdescription;

        /// <summary>
        /// The controller must already hold a calendar and a storage, since both are dereferenced
        /// here to subscribe to their events.
        /// </summary>
        public TaskListPresenter(MainController components)
        {
            m_Components = components;
            m_Components.GetCalendar().DayContentRequested += CalendarControl_DayContentRequested;
            m_Components.GetStorage().TasksStored += TaskStorage_TasksStored;
            m_filter = "";
            m_filterdescription = "";
        }

        private void TaskStorage_TasksStored(object sender, EventArgs e)
        {
            // trigger re-load of data
            LoadTasks(m_filter);
        }

        private bool IsTaskInCalendarSelection(Task task)
        {
            // Either end is enough: a task counts as selected when its start or its end falls
            // within the calendar selection.
            return m_Components.GetCalendar().IsWithin(task.Start) || m_Components.GetCalendar().IsWithin(task.End);
        }

        private void CalendarControl_DayContentRequested(object sender, EventArgs e)
        {
            RefreshTaskList();
        }

        void CalendarDayContentActiveContentChanged(object sender, EventArgs e)
        {
        }

        private void OnTaskChanged(TaskChangeArgs e)
        {
        }

        public string Filter
        {
            get { return m_filter; }
            set
            {
                LoadTasks(value);
            }
        }

        public void AddTaskItem(Task task)
        {
            // The next sequence is one past the highest existing one, so sequences 0, 3 and 1 give
            // 4, and an empty list gives 0.
            int sequence = 0;
            foreach (Task t in m_Tasks)
                sequence = Math.Max(sequence, t.Sequence + 1);
            task.Sequence = sequence;
            task.State = TaskState.Existing;
            m_Tasks.Add(task);
            StoreTasks();
        }

        public void UpdateTaskItem(Task task)
        {
            StoreTasks();
        }

        public void DeleteTaskItem(Task task)
        {
            m_Tasks.Remove(task);
            StoreTasks();
        }

        public void LoadTasks(string filter)
        {
            m_filter = filter;
            // load tasks
            m_Tasks = m_Components.GetStorage().LoadTasks(filter);
            // A null result from storage becomes an empty collection, so the enumerations in
            // RefreshTaskList and AddTaskItem do not fail.
            if (m_Tasks == null) m_Tasks = new TaskCollection();
            m_Components.GetCalendar().Refresh();
        }

        public void StoreTasks()
        {
            m_Components.GetStorage().StoreTasks();
            LoadTasks(m_filter);
        }

        public void StoreTasks(string filepath)
        {
            m_Components.GetStorage().StoreTasks(filepath);
        }

        public void RefreshTaskList()
        {
            List<Task> visibleTasks = new List<Task>();
            foreach (Task task in m_Tasks)
            {
                if (IsTaskVisible(task))
                    visibleTasks.Add(task);
            }
            SortTasks(visibleTasks);
            m_Components.GetBrowser().ShowTasks(visibleTasks);
        }

        static int SortTaskBySequence(Task t1, Task t2)
        {
            return t1.Sequence.CompareTo(t2.Sequence);
        }

        public void ReorderTasks(IEnumerable<Task> tasks, int index)
        {
            // The given tasks get consecutive sequences counting up from index, so index 2 with
            // three tasks gives 2, 3 and 4. Tasks not passed in keep their values.
            foreach (Task task in tasks)
                task.Sequence = index++;
            StoreTasks();
        }

        public TaskCollection Tasks
        {
            get { return m_Tasks; }
        }

        private void SortTasks(IList<Task> tasks)
        {
            // Sorting a copy and writing it back reorders the caller's list in place, which works
            // for any IList. List.Sort does not keep the relative order of tasks with equal
            // sequences.
            List<Task> sorted = new List<Task>(tasks);
            sorted.Sort(SortTaskBySequence);
            for (int i = 0; i < sorted.Count; i++)
                tasks[i] = sorted[i];
        }

        private bool IsTaskVisible(Task task)
        {
            // An empty filter matches every task. Otherwise the filter must occur in the
            // description or the category, ignoring case under the current culture.
            bool matchesFilter = m_filter == ""
                || task.Description.IndexOf(m_filter, StringComparison.CurrentCultureIgnoreCase) >= 0
                || task.Category.IndexOf(m_filter, StringComparison.CurrentCultureIgnoreCase) >= 0;
            return matchesFilter && IsTaskInCalendarSelection(task);
        }
    }
}
