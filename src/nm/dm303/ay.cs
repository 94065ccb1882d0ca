/*
 * Starts the desktop reminder application. It validates the license for the startup class, enables
 * visual styles, and checks for a running instance, asking an already running one to restore its
 * window and then leaving. It then applies the culture named in settings, records the silent flag
 * and a fresh service dictionary before the main form is built, and runs that form. The
 * single-instance claim is released in a finally block, so it is dropped even if startup or the
 * form throws.
 */
using System;
using System.ComponentModel;
using System.Diagnostics;
using System.Globalization;
using System.Runtime.CompilerServices;
using System.Threading;
using System.Windows.Forms;
using Licensing;
using Polenter.DesktopReminder;
using Polenter.DesktopReminder.Common;
using Polenter.DesktopReminder.Properties;
using Polenter.DesktopReminder.Services;

namespace Launcher
{
    /// <summary>
    /// LicenseManager.Validate reads this attribute to pick LicenseKeyProvider as the provider that
    /// grants or refuses the license for Startup2.
    /// </summary>
    [LicenseProvider(typeof(LicenseKeyProvider))]
    internal static class Startup2
    {
        /// <summary>
        /// The main entry point for the application.
        /// </summary>
        [STAThread]
        [MethodImpl(MethodImplOptions.NoInlining)]
        static void Main(string[] args)
        {
            // Runs before any UI work. When no valid license is granted it throws
            // LicenseException, and no window is ever shown.
            LicenseManager.Validate(typeof(Startup2));
            Application.EnableVisualStyles();
            if (CanStart())
            {
                // This return happens before the try block, so the finally that releases the
                // single-instance claim does not run for a process that never obtained the claim.
                if (IsStartBlocked()) return;
                PrepareStart();
            }
            else
            {
                Application.SetCompatibleTextRenderingDefault(false);
                ShouldExit();
                if (!CanStart())
                {
                    if (IsStartBlocked()) return;
                    PrepareStart();
                }
            }
            // Culture is applied before the main form is constructed, so the form's resources and
            // formatting use the chosen culture.
            InitializeCulture();

            try
            {
                InitializeApp(args);

                // Constructed after InitializeApp, so SilentStarter.IsSilentMode and
                // World.Services are already set when the form is built.
                DesktopCalendarMainForm mainForm = new DesktopCalendarMainForm();
                if (SilentStarter.IsSilentMode)
                {
                    // ShouldExit returns true, so a silent start opens the form minimized.
                    if (ShouldExit())
                    {
                        mainForm.WindowState = FormWindowState.Minimized;
                    }
                }

                // Application.Run returns when the form closes; because ShouldExit returns true,
                // the loop body runs once.
                do
                {
                    Application.Run(mainForm);
                } while (!ShouldExit());
            }
            finally
            {
                OneInstanceChecker.Release();
            }
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        private static void InitializeCulture()
        {
            // An empty setting keeps the system cultures. Otherwise the formatting culture and the
            // UI resource culture both use the same name, and a name CultureInfo does not
            // recognize throws CultureNotFoundException outside the try block.
            if (!string.IsNullOrEmpty(Settings.Default.Culture))
                Thread.CurrentThread.CurrentCulture = Thread.CurrentThread.CurrentUICulture = new CultureInfo(Settings.Default.Culture);
        }

        /// <summary>
        /// True only when another instance runs; that one is asked to show its window.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private static bool IsStartBlocked()
        {
            // The name is the key all instances share; a true result means this process now holds
            // the claim and startup continues.
            if (OneInstanceChecker.Initialize("Polenter.DesktopCalendar"))
                return false;
            AttachProcess(OneInstanceChecker.GetOtherInstance());
            return true;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        private static void PrepareStart()
        {
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        private static void AttachProcess(Process process)
        {
            // No message is sent when the other process was not found or has no main window
            // handle; the new process still stops either way.
            if (process != null && process.MainWindowHandle != IntPtr.Zero)
                OneInstanceChecker.SendMessage(process.MainWindowHandle, OneInstanceChecker.RestoreWindow, IntPtr.Zero, IntPtr.Zero);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        private static void InitializeApp(string[] args)
        {
            // Array.IndexOf compares with string equality, so only the exact, case-sensitive
            // argument "/silent" turns silent mode on; "/Silent" does not.
            SilentStarter.IsSilentMode = Array.IndexOf(args, "/silent") >= 0;
            // A new dictionary replaces any earlier World.Services each time this runs.
            World.Services = new ServiceDictionary();
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static bool ShouldExit() => true;

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static bool CanStart() => true;

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object LookupState(object obj) => null;

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static bool CheckValid(object obj) => true;

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object ReadState() => null;

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object LoadState() => null;

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void StoreState(object obj, object path)
        {
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void AssignKey(object obj, object path)
        {
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void ReleaseKey(object obj)
        {
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static bool HasKey(object obj) => true;

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object CreateState() => null;

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object GetHandle(object obj) => null;

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object GetOwner(object obj) => null;

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object GetParent(object obj) => null;

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static bool IsSameState(object x, object path) => true;

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void ResetState(object obj)
        {
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void AttachState(object path, object obj)
        {
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void DetachState(object obj)
        {
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static nint GetNativeHandle(object obj) => SharedState.fieldimpl17;

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static int ResolveHandle(nint x) => 0;

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void DisposeState(object obj)
        {
        }
    }
}
