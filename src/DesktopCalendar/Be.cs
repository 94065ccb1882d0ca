/*
 * Polls a database file every two seconds and raises DatabaseChanged when its last write time
 * differs from the one last recorded. OpenDatabase drops any earlier watch, records the new file's
 * current write time, starts the timer and raises the event once at once. CloseDatabase stops the
 * timer and clears both the file and the recorded time. A null, empty or missing filename counts
 * as a write time of DateTime.MinValue, and ticks return early while the file is absent.
 */
using Polenter.DesktopReminder.Contracts;
using Polenter.DesktopReminder.Properties;
using System;
using System.IO;
using System.Windows.Forms;

#nullable disable
namespace Audio
{
  internal class DatabaseWatcher : IDatabaseService
  {
    private string m_DatabaseFile;
    private readonly Timer m_Timer;
    private DateTime m_LastWriteTime;

    public DatabaseWatcher()
    {
      this.m_Timer = new Timer();
      // Interval in milliseconds, so a change is noticed at most about two seconds after the file
      // is written.
      this.m_Timer.Interval = 2000;
      this.m_Timer.Tick += new EventHandler(this.TimerTick);
    }

    private void TimerTick(object sender, EventArgs e)
    {
      if (!DatabaseWatcher.IsAccessible(this.m_DatabaseFile))
        return;
      DateTime lastWriteTime = DatabaseWatcher.GetLastWriteTime(this.m_DatabaseFile);
      // If the file was missing at open, the stored MinValue differs from its first real write
      // time, so its appearance raises the event.
      if (lastWriteTime == this.m_LastWriteTime)
        return;
      this.m_LastWriteTime = lastWriteTime;
      this.OnDatabaseChanged(EventArgs.Empty);
    }

    public void OpenDatabase(string filename)
    {
      // Stopping first makes Start below restart the interval for the new file.
      this.CloseDatabase();
      this.m_DatabaseFile = filename;
      this.m_LastWriteTime = DatabaseWatcher.GetLastWriteTime(filename);
      this.m_Timer.Start();
      // Raised on every open, whether or not the file exists.
      this.OnDatabaseChanged(EventArgs.Empty);
    }

    private static DateTime GetLastWriteTime(string filename)
    {
      return DatabaseWatcher.IsAccessible(filename) ? File.GetLastWriteTime(filename) : DateTime.MinValue;
    }

    public void OpenDefaultDatabase()
    {
      this.OpenDatabase(Settings.Default.CurrentDatabaseFilename);
    }

    private static bool IsAccessible(string filename)
    {
      return !string.IsNullOrEmpty(filename) && File.Exists(filename);
    }

    public void CloseDatabase()
    {
      this.m_Timer.Stop();
      this.m_DatabaseFile = (string) null;
      this.m_LastWriteTime = DateTime.MinValue;
    }

    public bool IsStarted => this.m_Timer.Enabled;

    public string DatabaseFile => this.m_DatabaseFile;

    public event EventHandler DatabaseChanged;

    private void OnDatabaseChanged(EventArgs e)
    {
      EventHandler handler = this.DatabaseChanged;
      if (handler == null)
        return;
      handler((object) this, e);
    }
  }
}
