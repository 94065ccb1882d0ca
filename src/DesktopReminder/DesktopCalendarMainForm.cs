/*
 * Builds the main window and joins the program's parts. The constructor lays out the menus, the
 * list and the calendar, registers services, gives the controller its storage, views, clock, timer
 * and notifier, and opens the default database. The reminder scheduler starts when the form loads
 * and stops on close. Every task command ends by raising UpdateUIRequired, which refreshes the
 * task list.
 */
using System;
using System.IO;
using System.Net;
using System.Windows.Forms;
using Audio;
using Polenter.DesktopReminder.Common;
using Polenter.DesktopReminder.Configuration;
using Polenter.DesktopReminder.Contracts;
using Polenter.DesktopReminder.Data;
using Polenter.DesktopReminder.Design.MainForm;
using Polenter.DesktopReminder.Design.MainForm.Calendar;
using Polenter.DesktopReminder.Design.MainForm.Edit;
using Polenter.DesktopReminder.Design.Options;
using Polenter.DesktopReminder.Properties;
using Polenter.DesktopReminder.Services;
using Polenter.DesktopReminder.Services.AutoStart;

namespace Polenter.DesktopReminder
{
  public static class SilentStarter
  {
    /// <summary>Started with /silent, as at log-in</summary>
    public static bool IsSilentMode { get; set; }
  }

  /// <summary>
  /// The main window with the calendar and the task list; it creates the program's parts and joins them.
  /// </summary>
  public class DesktopCalendarMainForm : Form, IContextMenuController
  {
    private readonly CalendarControl calendarControl = new CalendarControl { Dock = DockStyle.Left };
    private readonly TaskBrowserControl taskBrowserControl = new TaskBrowserControl { Dock = DockStyle.Fill };
    private readonly DatabaseWatcher databaseWatcher = new DatabaseWatcher();
    /// <summary>
    /// Created with the field, so the constructor can fill it before the presenter and scheduler
    /// that read from it are built.
    /// </summary>
    internal readonly MainController mainController = new MainController();
    internal readonly TaskListPresenter taskListPresenter;
    internal readonly ReminderScheduler reminderScheduler;
    private readonly UpdateHandler updateHandler;

    public DesktopCalendarMainForm()
    {
      this.Text = Application.ProductName;
      this.Size = Settings.Default.MainFormSize;
      MenuStrip menuStrip = new MenuStrip();
      ToolStripMenuItem tasksMenu = new ToolStripMenuItem("&Tasks");
      this.AddTaskCommands(tasksMenu.DropDownItems);
      tasksMenu.DropDownItems.Add(new ToolStripSeparator());
      tasksMenu.DropDownItems.Add("E&xit", null, delegate { this.Close(); });
      ToolStripMenuItem toolsMenu = new ToolStripMenuItem("T&ools");
      toolsMenu.DropDownItems.Add("&Options...", null, delegate { this.OptionsClick(); });
      // The handler is assigned further down in the constructor. This delegate runs only on a
      // click, after that assignment.
      toolsMenu.DropDownItems.Add("&Check for updates", null, delegate { this.updateHandler.CheckForUpdateVerbosely(); });
      menuStrip.Items.AddRange(new ToolStripItem[] { tasksMenu, toolsMenu });
      this.taskBrowserControl.ContextMenuStrip = new ContextMenuStrip();
      // The same five task commands appear in the Tasks menu and in the list's context menu.
      this.AddTaskCommands(this.taskBrowserControl.ContextMenuStrip.Items);
      this.taskBrowserControl.DoubleClick += delegate { this.ModifyTaskClick(); };
      // Docking runs from the last added control back to the first. The menu strip takes the top,
      // the calendar takes the left below it, and the list fills the rest.
      this.Controls.Add(this.taskBrowserControl);
      this.Controls.Add(this.calendarControl);
      this.Controls.Add(menuStrip);
      this.MainMenuStrip = menuStrip;

      ServiceDictionary services = World.Services;
      services[typeof (ILanguageService)] = new LanguageService();
      services[typeof (IAutoStarter)] = new RegistryAutoStarter();
      services[typeof (ProxyProvider)] = new ProxyProvider();
      this.updateHandler = new UpdateHandler(this);
      services[typeof (UpdateHandler)] = this.updateHandler;

      // An empty database setting falls back to Tasks.xml in the same application-data folder as
      // AppSettings.xml.
      if (Settings.Default.CurrentDatabaseFilename == "")
        Settings.Default.CurrentDatabaseFilename = Path.Combine(AppSettings.DataFolder, "Tasks.xml");
      // The storage reads whichever file the database watcher names.
      this.mainController.SetStorage(new TaskStorage(this.databaseWatcher));
      this.mainController.SetBrowser(this.taskBrowserControl);
      this.mainController.SetCalendar(this.calendarControl);
      // The calendar is both a view and the receiver of the current time, so its today mark
      // follows the clock.
      this.mainController.SetTimeBroadcast(this.calendarControl);
      this.mainController.SetTimeProvider(new SystemTimeProvider());
      this.mainController.SetTimer(new UpdateTimer());
      this.mainController.SetAppState(new NotificationScheduler(services, this));
      this.mainController.SetViewModel(this.databaseWatcher);
      this.taskListPresenter = new TaskListPresenter(this.mainController);
      services[typeof (ITaskManager)] = this.taskListPresenter;
      this.UpdateUIRequired += delegate { this.taskListPresenter.RefreshTaskList(); };
      // On each database change, the presenter reloads with its current filter.
      this.databaseWatcher.DatabaseChanged += delegate { this.taskListPresenter.LoadTasks(this.taskListPresenter.Filter); };
      this.databaseWatcher.OpenDefaultDatabase();
      // Built on the finished controller. Its timer does not start until OnLoad.
      this.reminderScheduler = new ReminderScheduler(this.mainController);
      DesktopCalendarMainForm.ApplyProxy();
    }

    private void AddTaskCommands(ToolStripItemCollection items)
    {
      items.Add("&Add task on days of the week...", null, delegate { this.AddTaskClick(); });
      items.Add("Add &short-term task...", null, delegate { this.AddShortTermTaskClick(); });
      items.Add("&Modify task...", null, delegate { this.ModifyTaskClick(); });
      items.Add("Mark as &done", null, delegate { this.MarkAsDoneClick(); });
      items.Add("&Remove task", null, delegate { this.RemoveTaskClick(); });
    }

    protected override void OnLoad(EventArgs e)
    {
      base.OnLoad(e);
      // Start runs one check at once, so reminders that fell due while the program was closed
      // appear as the window loads.
      this.reminderScheduler.Start();
      if (AppSettings.al12().al13)
        this.updateHandler.CheckForUpdateDelayed(Settings.Default.AutoUpdateDelay);
    }

    protected override void OnFormClosed(FormClosedEventArgs e)
    {
      // The scheduler stops first, so no tick loads tasks after the database is closed.
      this.reminderScheduler.Stop();
      this.databaseWatcher.CloseDatabase();
      base.OnFormClosed(e);
    }

    protected override void WndProc(ref Message m)
    {
      // The restore message shows, restores and activates the window. Every message, this one
      // included, still reaches the base handler.
      if (m.Msg == OneInstanceChecker.RestoreWindow)
      {
        this.Show();
        this.WindowState = FormWindowState.Normal;
        this.Activate();
      }
      base.WndProc(ref m);
    }

    /// <summary>
    /// The proxy of the Options dialog, when set, else the system's, serves the web requests.
    /// </summary>
    private static void ApplyProxy()
    {
      string address = AppSettings.al12().ProxyAddress;
      // An empty address means the system proxy. Any other text is used as the proxy address.
      WebRequest.DefaultWebProxy = address == "" ? WebRequest.GetSystemWebProxy() : new WebProxy(address);
    }

    internal void OptionsClick()
    {
      using (OptionsForm optionsForm = new OptionsForm(World.Services))
      {
        // The proxy is applied again only when the dialog ends with OK.
        if (optionsForm.ShowDialog(this) == DialogResult.OK)
          DesktopCalendarMainForm.ApplyProxy();
      }
    }

    public void AddTaskClick()
    {
      // The day picker starts with no days set and with today from the controller's clock. Only OK
      // creates a task, which then goes through the same editor as a short-term task.
      using (DaysOfWeekForm daysOfWeekForm = new DaysOfWeekForm(new DaysOfWeek(), this.mainController.GetTimeProvider().GetToday()))
      {
        if (daysOfWeekForm.ShowDialog(this) == DialogResult.OK)
          this.AddTask(new Task { Days = daysOfWeekForm.TaskDayOfWeek });
      }
    }

    public void AddShortTermTaskClick() => this.AddTask(new Task());

    private void AddTask(Task task)
    {
      // The task is added only when the editor returns OK, so a cancelled new task is dropped. The
      // list is refreshed either way.
      if (this.EditTask(task))
        this.taskListPresenter.AddTaskItem(task);
      this.OnUpdateUIRequired();
    }

    private bool EditTask(Task task)
    {
      using (ShortTermTaskEditForm editForm = new ShortTermTaskEditForm(task))
        return editForm.ShowDialog(this) == DialogResult.OK;
    }

    public void ModifyTaskClick()
    {
      Task task = this.taskBrowserControl.SelectedTask;
      if (task != null && this.EditTask(task))
        this.taskListPresenter.UpdateTaskItem(task);
      this.OnUpdateUIRequired();
    }

    public void MarkAsDoneClick()
    {
      Task task = this.taskBrowserControl.SelectedTask;
      if (task != null)
      {
        // The flag is set on the task held by the selected row before the presenter updates it.
        task.Done = true;
        this.taskListPresenter.UpdateTaskItem(task);
      }
      this.OnUpdateUIRequired();
    }

    public void RemoveTaskClick()
    {
      Task task = this.taskBrowserControl.SelectedTask;
      if (task != null)
        this.taskListPresenter.DeleteTaskItem(task);
      this.OnUpdateUIRequired();
    }

    public event EventHandler UpdateUIRequired;

    /// <summary>
    /// Raised after every task command. The constructor hooks the task list refresh to it.
    /// </summary>
    private void OnUpdateUIRequired() => this.UpdateUIRequired?.Invoke(this, EventArgs.Empty);
  }
}
