/*
 * Gathers small Windows Forms helpers: a placeholder icon, a clock wrapper, a scope that shows the
 * wait cursor, the options loader, a control enabler, a bounds animation and a warning sound.
 * OptionsFileManager reads Options.xml once, when its type is initialised, and otherwise falls
 * back to three default categories. FormAnimation keeps a static map from each form to its running
 * animation, so GetRunning finds an animation until its last tick removes and disposes it.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.IO;
using System.Windows.Forms;
using System.Xml.Serialization;
using Polenter.DesktopReminder.Configuration;

namespace Polenter.DesktopReminder.Library
{
    public static class FormIcons
    {
        /// <summary>A blank placeholder icon</summary>
        public static readonly Icon NewTask = Icon.FromHandle(new Bitmap(16, 16).GetHicon());
    }

    public static class DateTimeManager
    {
        public static DateTime DateTimeNow => DateTime.Now;
    }

    /// <summary>
    /// Shows the wait cursor until disposed
    /// </summary>
    public sealed class WaitCursorChanger : IDisposable
    {
        private readonly Control control;
        private readonly Cursor previous;

        /// <summary>
        /// Saves the control's current cursor before replacing it, so Dispose restores that cursor
        /// rather than the default. Nested changers restore correctly only if the innermost one is
        /// disposed first.
        /// </summary>
        public WaitCursorChanger(Control control)
        {
            this.control = control;
            previous = control.Cursor;
            control.Cursor = Cursors.WaitCursor;
        }

        public void Dispose()
        {
            control.Cursor = previous;
        }
    }

    /// <summary>
    /// The options file (Options.xml in the user's application-data folder); without it a short list of categories
    /// </summary>
    public class OptionsFileManager
    {
        public static OptionsFileManager Instance { get; } = new OptionsFileManager();

        private OptionsFileManager()
        {
            string file = Path.Combine(AppSettings.DataFolder, "Options.xml");
            // A file that exists but does not match ReminderOptions makes Deserialize throw, and
            // the error surfaces while the static Instance is being set up.
            if (File.Exists(file))
            {
                using (FileStream stream = File.OpenRead(file))
                    Options = (ReminderOptions)new XmlSerializer(typeof(ReminderOptions)).Deserialize(stream);
            }
            else
                Options = new ReminderOptions { Categories = { "General", "Personal", "Work" } };
        }

        /// <summary>
        /// The same object is kept for the life of the process, and this class never writes it back
        /// to disk.
        /// </summary>
        public ReminderOptions Options { get; }
    }

    public class ReminderOptions
    {
        /// <summary>
        /// The list is get-only, so both the collection initializer above and XmlSerializer add
        /// items to this same list instead of replacing it.
        /// </summary>
        public List<string> Categories { get; } = new List<string>();
    }

    /// <summary>
    /// Once started, enables a control only while another one holds some text
    /// </summary>
    internal class EnableControlsManager
    {
        private readonly Control enabledControl;
        private readonly Control requiredControl;

        public EnableControlsManager(Control enabledControl, Control requiredControl)
        {
            this.enabledControl = enabledControl;
            this.requiredControl = requiredControl;
        }

        /// <summary>
        /// Subscribes before the first Check so the enabled state is right at once. Each further
        /// call adds another handler.
        /// </summary>
        public void StartChecking()
        {
            requiredControl.TextChanged += delegate { Check(); };
            Check();
        }

        private void Check()
        {
            // Text made only of whitespace counts as empty: "  " trims to length 0, so the control
            // is disabled.
            enabledControl.Enabled = requiredControl.Text.Trim().Length > 0;
        }
    }

    /// <summary>
    /// Brings a form to its destination bounds in a few timer steps
    /// </summary>
    internal class FormAnimation : Timer
    {
        /// <summary>
        /// With the 15 ms interval, eight ticks take about 120 ms on paper.
        /// </summary>
        private const int Steps = 8;
        /// <summary>
        /// The map is shared by all forms and is not locked. It relies on Windows Forms timers
        /// ticking on the UI thread.
        /// </summary>
        private static readonly Dictionary<Form, FormAnimation> running = new Dictionary<Form, FormAnimation>();
        private readonly Form form;
        private int step;

        public FormAnimation(Form form, Rectangle dest)
        {
            this.form = form;
            Dest = dest;
            Interval = 15;
            Tick += OnTick;
        }

        public Rectangle Dest { get; }

        /// <summary>The animation of the form while it runs, else null</summary>
        public static FormAnimation GetRunning(Form form)
        {
            FormAnimation animation;
            return running.TryGetValue(form, out animation) ? animation : null;
        }

        public void Run()
        {
            // Registers the animation before Start, so GetRunning returns it from the first tick
            // to the last.
            running[form] = this;
            Start();
        }

        private void OnTick(object sender, EventArgs e)
        {
            // Each tick moves every edge by 1/(left+1) of the remaining distance, which makes the
            // steps equal. From X=0 towards 80, tick 1 has left=7 and adds 80/8=10, and tick 2 has
            // left=6 and adds 70/7=10. Tick 8 has left=0 and snaps to Dest, which removes any
            // rounding left by integer division.
            int left = Steps - ++step;
            Rectangle bounds = form.Bounds;
            form.Bounds = left <= 0 ? Dest : new Rectangle(
                bounds.X + (Dest.X - bounds.X) / (left + 1), bounds.Y + (Dest.Y - bounds.Y) / (left + 1),
                bounds.Width + (Dest.Width - bounds.Width) / (left + 1), bounds.Height + (Dest.Height - bounds.Height) / (left + 1));
            if (left > 0)
                return;
            // On the last tick the timer stops, the form is unregistered and the object is
            // disposed, so moving the form again needs a new FormAnimation.
            Stop();
            running.Remove(form);
            Dispose();
        }
    }

    internal static class RectangleExtensions
    {
        public static Point ToPoint(this Rectangle rectangle) => rectangle.Location;

        public static Size ToSize(this Rectangle rectangle) => rectangle.Size;
    }
}

namespace Polenter.DesktopReminder.Sound
{
    public static class SystemSound
    {
        /// <summary>Plays the system's warning sound without waiting for it</summary>
        public static void AsyncPlayWarningSound()
        {
            // The actual sound played for Exclamation follows the user's sound scheme.
            System.Media.SystemSounds.Exclamation.Play();
        }
    }
}
