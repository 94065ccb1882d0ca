/*
 * Keeps a single running instance by holding a named mutex and can find another process with the
 * same name. Initialize takes the mutex and returns false when it already exists, and Release
 * frees the mutex it holds.
 */
using System;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;
using System.Runtime.Remoting.Channels;
using System.Threading;
using System.Diagnostics;


namespace Polenter.DesktopReminder.Common
{
    public static class OneInstanceChecker
    {
        public const int RestoreWindow = 45000;

        [DllImport("user32.dll", EntryPoint = "SendMessage")]
        public static extern IntPtr SendMessage(IntPtr hWnd, uint Msg, IntPtr wParam, IntPtr lParam);

        /// <summary>
        /// Set only when Initialize created the mutex; null means nothing is held, so Release does
        /// nothing.
        /// </summary>
        private static Mutex instanceMutex;

        [MethodImpl(MethodImplOptions.NoInlining)]
        public static System.Diagnostics.Process GetOtherInstance()
        {
            Process current = Process.GetCurrentProcess();
            foreach (Process process in Process.GetProcessesByName(current.ProcessName))
            {
                // Skips the calling process and returns the first other match; returns null when
                // none exists.
                if (process.Id != current.Id)
                    return process;
            }
            return null;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public static bool Initialize(string mutexName)
        {
            bool createdNew;
            // The creating thread owns the mutex at once; if the name already exists, the new
            // handle is closed and nothing is kept.
            Mutex mutex = new Mutex(true, mutexName, out createdNew);
            if (createdNew)
                instanceMutex = mutex;
            else
                mutex.Close();
            return createdNew;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void Release()
        {
            if (instanceMutex == null)
                return;
            // Must run on the thread that called Initialize, since only the owning thread can
            // release the mutex.
            instanceMutex.ReleaseMutex();
            instanceMutex.Close();
            instanceMutex = null;
        }
    }
}
