/*
 * Keeps one in-memory task collection for the database file that the service currently names, read
 * from XML and written back. LoadTasks reads the file again only when its name or its UTC last
 * write time differs from what was recorded. StoreTasks records the new write time after saving,
 * so its own write causes no reread, and then raises TasksStored.
 */
using Polenter.DesktopReminder.Contracts;
using Polenter.DesktopReminder.Data;
using System;
using System.IO;
using System.Xml.Serialization;

#nullable disable
namespace Audio
{
  /// <summary>
  /// Reads and writes the tasks of the XML database file that the database service has open.
  /// </summary>
  internal class TaskStorage : ITaskStorage
  {
    private static readonly XmlSerializer Serializer = new XmlSerializer(typeof (TaskCollection));
    private readonly IDatabaseService m_Database;
    private TaskCollection m_Tasks;
    private string m_LoadedFile;
    private DateTime m_LoadedWriteTime;

    public TaskStorage(IDatabaseService database) => this.m_Database = database;

    /// <summary>
    /// The live collection of all tasks of the file; it is read again when the file has changed since.
    /// </summary>
    public TaskCollection LoadTasks(string filter)
    {
      string file = this.m_Database.DatabaseFile;
      DateTime writeTime = TaskStorage.GetWriteTime(file);
      // If the file is saved elsewhere, its write time changes and the next call builds a new
      // collection. References to the old collection are then no longer the live one.
      if (this.m_Tasks == null || file != this.m_LoadedFile || writeTime != this.m_LoadedWriteTime)
      {
        this.m_Tasks = new TaskCollection();
        // A missing file or an empty name gives MinValue, so the collection stays empty.
        if (writeTime != DateTime.MinValue)
        {
          using (FileStream stream = File.OpenRead(file))
            this.m_Tasks = (TaskCollection) TaskStorage.Serializer.Deserialize(stream);
        }
        this.m_LoadedFile = file;
        this.m_LoadedWriteTime = writeTime;
      }
      return this.m_Tasks;
    }

    public void StoreTasks()
    {
      this.m_LoadedFile = this.m_Database.DatabaseFile;
      this.StoreTasks(this.m_LoadedFile);
      this.m_LoadedWriteTime = TaskStorage.GetWriteTime(this.m_LoadedFile);
      EventHandler handler = this.TasksStored;
      if (handler == null)
        return;
      handler((object) this, EventArgs.Empty);
    }

    public void StoreTasks(string filepath)
    {
      // Creates the folder first, so a first save into a new data folder works.
      Directory.CreateDirectory(Path.GetDirectoryName(Path.GetFullPath(filepath)));
      using (FileStream stream = File.Create(filepath))
        TaskStorage.Serializer.Serialize((Stream) stream, (object) (this.m_Tasks ?? new TaskCollection()));
    }

    private static DateTime GetWriteTime(string file)
    {
      return !string.IsNullOrEmpty(file) && File.Exists(file) ? File.GetLastWriteTimeUtc(file) : DateTime.MinValue;
    }

    public event EventHandler TasksStored;
  }
}
