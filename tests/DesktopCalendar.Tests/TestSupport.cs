using System;
using System.IO;
using System.Reflection;
using System.Threading;
using System.Windows.Forms;
using Launcher;
using Polenter.DesktopReminder;
using Polenter.DesktopReminder.Properties;
using Xunit;
using Timer = System.Windows.Forms.Timer;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace DesktopCalendar.Tests
{
    internal static class TestSupport
    {
        public static string TempFile(string name)
        {
            string folder = Path.Combine(Path.GetTempPath(), "DesktopCalendar.Tests", Guid.NewGuid().ToString("N"));
            Directory.CreateDirectory(folder);
            return Path.Combine(folder, name);
        }

        /// <summary>Calls a private static member of Startup2, as Main does.</summary>
        public static object CallStartup(string method, params object[] args)
        {
            return typeof(Startup2).GetMethod(method, BindingFlags.NonPublic | BindingFlags.Static).Invoke(null, args);
        }

        /// <summary>The main window on a database file of its own, created as Main creates it.</summary>
        public static DesktopCalendarMainForm NewMainForm(string databaseFile = null)
        {
            Settings.Default.CurrentDatabaseFilename = databaseFile ?? TempFile("Tasks.xml");
            CallStartup("InitializeApp", (object)new string[0]);
            return new DesktopCalendarMainForm();
        }

        public static T Find<T>(Control parent, string name) where T : Control
        {
            return (T)parent.Controls.Find(name, true)[0];
        }

        /// <summary>
        /// Runs open, which may open modal forms; a timer hands each visible form that matches to drive.
        /// Returns how many forms were handed over.
        /// </summary>
        public static int WhileModal(Func<Form, bool> match, Action<Form> drive, Action open)
        {
            int count = 0;
            using (Timer timer = new Timer { Interval = 100 })
            {
                timer.Tick += delegate
                {
                    foreach (Form form in Application.OpenForms)
                    {
                        if (form.Visible && form.Modal && match(form))
                        {
                            count++;
                            drive(form);
                            return;
                        }
                    }
                };
                timer.Start();
                open();
            }
            return count;
        }

        public static bool IsMessageBox(Form form)
        {
            return form.GetType().Name == "MessageBoxForm";
        }

        /// <summary>Processes window messages until the condition holds or the time is up.</summary>
        public static bool PumpUntil(Func<bool> condition, int milliseconds = 5000)
        {
            DateTime end = DateTime.Now.AddMilliseconds(milliseconds);
            while (!condition())
            {
                if (DateTime.Now > end)
                    return false;
                Application.DoEvents();
                Thread.Sleep(10);
            }
            return true;
        }
    }
}
