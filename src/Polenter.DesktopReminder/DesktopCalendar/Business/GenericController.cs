/*
 * Serves as a shared registry of collaborators: storage, browser control, timer, task repository,
 * time provider, time broadcast, database service and calendar control, each held in one field
 * behind a Get/Set pair. Setters store the reference as given with no checks, and each getter
 * returns null until its setter has run. Wiring must therefore be finished before consumers such
 * as TaskListPresenter are built, since its constructor reads the calendar and the storage.
 */
using Polenter.DesktopReminder.Contracts;
using Polenter.DesktopReminder.Design.MainForm;
using Polenter.DesktopReminder.Design.MainForm.Calendar;
using Polenter.DesktopReminder.Services;
using Polenter.DesktopReminder.Common;

namespace Audio
{
    internal class MainController
    {
        private ITaskStorage m_TaskStorage;
        private TaskBrowserControl m_TaskBrowserControl;
        private ITaskRepository m_Model;
        private ITimer _updateTimer;
        private ITimeProvider m_TimeProvider;
        private ITimeBroadcast m_TimeBroadcast;
        private IDatabaseService m_CalendarComponents;
        private CalendarControl m_CalendarControl;

        public ITaskStorage GetStorage()
        {
            return m_TaskStorage;
        }

        /// <summary>
        /// If the storage is replaced after a presenter is built, that presenter's TasksStored
        /// subscription stays on the old instance, while its later GetStorage calls reach the new
        /// one.
        /// </summary>
        public void SetStorage(ITaskStorage value)
        {
            m_TaskStorage = value;
        }

        public TaskBrowserControl GetBrowser()
        {
            return m_TaskBrowserControl;
        }

        public void SetBrowser(TaskBrowserControl value)
        {
            m_TaskBrowserControl = value;
        }

        public ITimer GetTimer()
        {
            return _updateTimer;
        }

        public void SetTimer(ITimer value)
        {
            _updateTimer = value;
        }

        /// <summary>
        /// GetAppState and SetAppState expose the ITaskRepository held in m_Model.
        /// </summary>
        public ITaskRepository GetAppState()
        {
            return m_Model;
        }

        public void SetAppState(ITaskRepository value)
        {
            m_Model = value;
        }

        public ITimeProvider GetTimeProvider()
        {
            return m_TimeProvider;
        }

        public void SetTimeProvider(ITimeProvider value)
        {
            m_TimeProvider = value;
        }

        public ITimeBroadcast GetTimeBroadcast()
        {
            return m_TimeBroadcast;
        }

        public void SetTimeBroadcast(ITimeBroadcast value)
        {
            m_TimeBroadcast = value;
        }

        /// <summary>
        /// GetViewModel and SetViewModel expose the IDatabaseService held in m_CalendarComponents.
        /// </summary>
        public IDatabaseService GetViewModel()
        {
            return m_CalendarComponents;
        }

        public void SetViewModel(IDatabaseService value)
        {
            m_CalendarComponents = value;
        }

        public CalendarControl GetCalendar()
        {
            return m_CalendarControl;
        }

        public void SetCalendar(CalendarControl value)
        {
            m_CalendarControl = value;
        }
    }
}
