// Stand-in for Polenter.AutoUpdate, the maker's update library, which no package registry serves.
// Only what the program calls, doing the real work: CheckForUpdate fetches the update file through
// the default web proxy and compares its version with the running program's; LaunchUpdate downloads
// the file that the update names to the temp folder and starts it. The update file is plain text:
// the version on the first line, the address of the file to download on the second.
// The update server is any HTTPS server that serves that file.
using System;
using System.Diagnostics;
using System.IO;
using System.Net;
using System.Windows.Forms;

namespace Polenter.AutoUpdate
{
    public enum UpdateManagerMode
    {
        ReportErrors
    }

    public enum ReportUpdateKind
    {
        NewVersionAvailable,
        NoNewVersionAvailable,
        Error
    }

    public class ReportUpdateEventArgs : EventArgs
    {
        public ReportUpdateEventArgs(ReportUpdateKind reportKind)
        {
            ReportKind = reportKind;
        }

        public ReportUpdateKind ReportKind { get; }
    }

    public class UpdateInfo
    {
        public Version Version { get; set; }
        public string FileUrl { get; set; }
    }

    public class UpdateManager
    {
        private readonly string appName;
        private readonly string updateUrl;

        public UpdateManager(string appName, string updateUrl, UpdateManagerMode mode)
        {
            this.appName = appName;
            this.updateUrl = updateUrl;
        }

        public bool ShowConfirmDialog { get; set; }
        public bool ShowFailureDialog { get; set; }
        public bool ShowSuccessDialog { get; set; }
        public bool IsModalDialog { get; set; }
        public bool PreConfigureFtpProxy { get; set; }
        public bool RestartApplicationAfterUpdate { get; set; }

        public bool IsUpdating { get; private set; }

        public UpdateInfo UpdateInfo { get; private set; }

        public event EventHandler<ReportUpdateEventArgs> ReportUpdateResult;

        /// <summary>
        /// Fetches the update file in the background; the result is reported on the calling (UI) thread.
        /// </summary>
        public void CheckForUpdate()
        {
            IsUpdating = true;
            WebClient client = new WebClient();
            client.DownloadStringCompleted += (sender, e) =>
            {
                client.Dispose();
                IsUpdating = false;
                ReportUpdateKind kind = ReportUpdateKind.Error;
                if (e.Error == null && !e.Cancelled)
                {
                    string[] lines = e.Result.Split(new[] { '\r', '\n' }, StringSplitOptions.RemoveEmptyEntries);
                    if (lines.Length >= 2 && Version.TryParse(lines[0].Trim(), out Version version))
                    {
                        UpdateInfo = new UpdateInfo { Version = version, FileUrl = lines[1].Trim() };
                        kind = version > new Version(Application.ProductVersion)
                            ? ReportUpdateKind.NewVersionAvailable
                            : ReportUpdateKind.NoNewVersionAvailable;
                    }
                }
                ReportUpdateResult?.Invoke(this, new ReportUpdateEventArgs(kind));
            };
            client.DownloadStringAsync(new Uri(updateUrl));
        }

        /// <summary>
        /// Downloads the file of the reported update to the temp folder and starts it.
        /// </summary>
        public void LaunchUpdate()
        {
            Uri fileUri = new Uri(UpdateInfo.FileUrl);
            string file = Path.Combine(Path.GetTempPath(), appName + "-" + UpdateInfo.Version + "-" + Path.GetFileName(fileUri.LocalPath));
            using (WebClient client = new WebClient())
                client.DownloadFile(fileUri, file);
            Process.Start(file);
            if (RestartApplicationAfterUpdate)
                Application.Exit();
        }
    }
}
