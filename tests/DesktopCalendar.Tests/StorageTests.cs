/*
 * Checks that TaskStorage reads and writes tasks through a DatabaseWatcher bound to an XML file.
 * TaskStorage keeps its loaded collection until the file's write time changes. The watcher raises
 * DatabaseChanged once when opened and again when the file is written. Each test uses its own
 * temporary file and closes the database at the end.
 */
using System;
using System.IO;
using Audio;
using Polenter.DesktopReminder.Data;
using Xunit;

namespace DesktopCalendar.Tests
{
    public class StorageTests
    {
        [Fact]
        public void StoredTasksLoadFromTheDatabaseFile()
        {
            DatabaseWatcher database = new DatabaseWatcher();
            database.OpenDatabase(TestSupport.TempFile("Tasks.xml"));
            TaskStorage storage = new TaskStorage(database);
            // A file that does not exist yet loads as an empty collection.
            Assert.Empty(storage.LoadTasks(""));

            int stored = 0;
            storage.TasksStored += delegate { stored++; };
            DateTime remind = new DateTime(2026, 12, 24, 18, 30, 0);
            // LoadTasks returns a live collection, so an item added to it is written by the next
            // StoreTasks call, which raises TasksStored once.
            storage.LoadTasks("").Add(new Task { Description = "Call Anna", RemindDate = remind, Days = new DaysOfWeek { Friday = true } });
            storage.StoreTasks();
            Assert.Equal(1, stored);

            // A second storage on the same watcher reads the file back; the non-empty filter
            // argument still matches the one stored task.
            Task task = Assert.Single(new TaskStorage(database).LoadTasks("Anna"));
            Assert.Equal("Call Anna", task.Description);
            Assert.Equal(remind, task.RemindDate);
            // Days is checked by DayOfWeek numbers: Friday was set and Monday was not.
            Assert.True(task.Days.IsSet((int)DayOfWeek.Friday));
            Assert.False(task.Days.IsSet((int)DayOfWeek.Monday));
            database.CloseDatabase();
        }

        [Fact]
        public void TheCollectionIsReadAgainOnlyWhenTheFileChanged()
        {
            string file = TestSupport.TempFile("Tasks.xml");
            DatabaseWatcher database = new DatabaseWatcher();
            database.OpenDatabase(file);
            TaskStorage storage = new TaskStorage(database);
            TaskCollection tasks = storage.LoadTasks("");
            tasks.Add(new Task { Description = "First" });
            storage.StoreTasks();
            // While the file is unchanged, LoadTasks returns the very same collection instead of
            // reading the file again.
            Assert.Same(tasks, storage.LoadTasks(""));

            TaskStorage other = new TaskStorage(database);
            other.LoadTasks("").Add(new Task { Description = "Second" });
            other.StoreTasks(file);
            // The write time is moved a minute ahead so the change is seen even when both writes
            // fall within the clock's resolution. The second storage had loaded "First" before
            // adding "Second", so the reload finds 2 tasks.
            File.SetLastWriteTimeUtc(file, DateTime.UtcNow.AddMinutes(1));
            Assert.Equal(2, storage.LoadTasks("").Count);
            database.CloseDatabase();
        }

        [Fact]
        public void DatabaseWatcherReportsAWrittenFile()
        {
            string file = TestSupport.TempFile("Tasks.xml");
            DatabaseWatcher database = new DatabaseWatcher();
            int changes = 0;
            database.DatabaseChanged += delegate { changes++; };
            database.OpenDatabase(file);
            // OpenDatabase itself raises DatabaseChanged once, before any write.
            Assert.Equal(1, changes);

            File.WriteAllText(file, "<ArrayOfTask />");
            // The change notice arrives through the message loop, so messages are pumped, for at
            // most 5 seconds by default, until the second event.
            Assert.True(TestSupport.PumpUntil(() => changes == 2));
            database.CloseDatabase();
            Assert.False(database.IsStarted);
        }
    }
}
