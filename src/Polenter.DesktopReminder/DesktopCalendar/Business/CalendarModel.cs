using System;
using System.Collections.Generic;
using Polenter.DesktopReminder.Contracts;
using Polenter.DesktopReminder.Data;

namespace Audio
{
    internal partial class TaskListPresenter : ITaskManager
    {
        private readonly MainController m_Components;
        private TaskCollection m_Tasks;
        private string m_filter;
        private string m_filterdescription;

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
            return m_Components.GetCalendar().IsWithin(task.Start) || m_Components.GetCalendar().IsWithin(task.End);
        }

        private void CalendarControl_DayContentRequested(object sender, EventArgs e)
        {
        }

        void CalendarDayContentActiveContentChanged(object sender, EventArgs e)
        {
        }

        private void OnTaskChanged(TaskChangeArgs e)
        {
        }

        public string Filter
        {
            get { return ""; }
            set
            {
            }
        }

        public void AddTaskItem(Task task)
        {
        }

        public void UpdateTaskItem(Task task)
        {
        }

        public void DeleteTaskItem(Task task)
        {
        }

        public void LoadTasks(string filter)
        {
            m_filter = filter;
            // load tasks
            m_Tasks = m_Components.GetStorage().LoadTasks(filter);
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
        }

        static int SortTaskBySequence(Task t1, Task t2)
        {
            return 0;
        }

        public void ReorderTasks(IEnumerable<Task> tasks, int index)
        {
        }

        public TaskCollection Tasks
        {
            get { return m_Tasks; }
        }

        private void SortTasks(IList<Task> tasks)
        {
        }

        private bool IsTaskVisible(Task task)
        {
            return true;
        }
    }
}
