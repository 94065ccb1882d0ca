 /*
  * Wraps an UpdateManager so the application can check for a newer version at once or after a
  * delay, either quietly or with a message when none exists. Each check subscribes one report
  * handler and then starts the check. That handler first detaches both report handlers, then
  * launches the update when a new version is reported. The verbose path also raises
  * NoNewerVersionAvailable, which the constructor wires to an information box. Delayed checks go
  * through a WinForms timer that fires once and then runs the silent check.
  */
 namespace Polenter.DesktopReminder.Services {
	using System;
	using System.Windows.Forms;
	using Microsoft.Win32;
	using Polenter.AutoUpdate;

	/// <summary>
	/// Handles the runtime update to the latest version
	/// </summary>
	public class UpdateHandler {
		internal const string updateUrlBase = "https://updates.example/update.";

		public UpdateHandler(Form ownerForm) {
			this.ownerForm = ownerForm;
			updateManager = CreateUpdateManager();
			// This subscription is permanent, unlike the per-check handlers added in
			// CheckForUpdateSilently and CheckForUpdateVerbosely.
			updateManager.ReportUpdateResult += update_IsUpdatingChanged;
			// A default subscriber shows the message box; callers may add further handlers to the
			// public event.
			NoNewerVersionAvailable += delegate { MessageBox.Show(Language.TheBestVersion, GetProductName(), MessageBoxButtons.OK, MessageBoxIcon.Information); };
		}

		void update_IsUpdatingChanged(object sender, EventArgs e) {
			if (!IsUpdating) {
				InvokeIsUpdatingChanged(e);
			}
		}

		private UpdateManager CreateUpdateManager() {
			UpdateManager result = new UpdateManager(Application.ProductName.ToLower(), updateUrlBase + Language.Name, UpdateManagerMode.ReportErrors);
			// The manager's own confirm, failure and success dialogs are switched off, so user
			// feedback is left to this class and its events.
			result.ShowConfirmDialog = false;
			result.ShowFailureDialog = false;
			result.ShowSuccessDialog = false;
			result.IsModalDialog = true;
			result.PreConfigureFtpProxy = true;
			result.RestartApplicationAfterUpdate = true;
			return result;
		}

		private string GetProductName() {
			return Application.ProductName;
		}

		public bool IsUpdating {
			get {
				return updateManager.IsUpdating;
			}
		}

		public UpdateInfo UpdateInfo {
			get {
				return updateManager.UpdateInfo;
			}
		}

		public void CheckForUpdateSilently() {
			// While a check is running, a second call does nothing, so no second report handler is
			// added for the same check.
			if (updateManager.IsUpdating == false) {
				updateManager.ReportUpdateResult += onReportUpdate_Silent;
				updateManager.CheckForUpdate();
				// Subscribers are told right away that a check has started.
				InvokeIsUpdatingChanged(EventArgs.Empty);
			}
		}

		public void CheckForUpdateVerbosely() {
			if (updateManager.IsUpdating == false) {
				updateManager.ReportUpdateResult += onReportUpdate_Verbosely;
				updateManager.CheckForUpdate();
				InvokeIsUpdatingChanged(EventArgs.Empty);
			}
		}

		/// <summary>
		/// Launches the update when a newer version is reported,
		/// otherwise raises the NoNewerVersionAvailable event.
		/// </summary>
		/// <param name="e">the update report</param>
		private void onReportUpdate_Verbosely(object sender, ReportUpdateEventArgs e) {
			// Both handlers are detached before acting, so each check is handled once. Without
			// this, every later check would stack another handler and launch or notify repeatedly.
			RemoveReportUpdateEvent();
			switch (e.ReportKind) {
				case ReportUpdateKind.NewVersionAvailable:
					updateManager.LaunchUpdate();
					break;
				// Other report kinds fall out of the switch with no action.
				case ReportUpdateKind.NoNewVersionAvailable:
					//send event that no newer version is available
					InvokeNoNewerVersionAvailable(EventArgs.Empty);
					break;
			}
		}

		private void onReportUpdate_Silent(object sender, ReportUpdateEventArgs e) {
			RemoveReportUpdateEvent();
			switch (e.ReportKind) {
				case ReportUpdateKind.NewVersionAvailable:
					updateManager.LaunchUpdate();
					break;
			}
		}

		/// <summary>
		/// Checks for available update after the specified delayed time (in seconds).
		/// The delayed time must be greater than zero.
		/// </summary>
		/// <exception cref="ArgumentException"> 
		/// Delay time must be greater than zero.
		/// </exception>
		public void CheckForUpdateDelayed(int delaySeconds) {
			// Validation runs first, so a rejected delay leaves any pending timer untouched.
			Throw(delaySeconds);

			// There is at most one timer, so a second call before it fires changes the pending
			// check's interval rather than adding another check.
			if (updateCheckTimer == null) {
				updateCheckTimer = new Timer();
				updateCheckTimer.Tick += updateCheckTimer_Elapsed;
			}
			// The interval is in milliseconds, for example a delay of 30 seconds becomes 30000.
			updateCheckTimer.Interval = delaySeconds * 1000;
			updateCheckTimer.Enabled = true;
		}

		private void Throw(int delaySeconds) {
			if (delaySeconds <= 0)
				throw new ArgumentException("Delay time must be greater than zero.");
		}

		private void updateCheckTimer_Elapsed(object sender, EventArgs e) {
			// The timer is single-use: it is stopped, disposed and nulled so that the next delayed
			// call creates a fresh one.
			updateCheckTimer.Enabled = false;
			updateCheckTimer.Dispose();
			updateCheckTimer = null;
			this.CheckForUpdateSilently();
		}

		private void RemoveReportUpdateEvent() {
			updateManager.ReportUpdateResult -= onReportUpdate_Verbosely;
			updateManager.ReportUpdateResult -= onReportUpdate_Silent;
		}

		public event EventHandler IsUpdatingChanged;
		public event EventHandler NoNewerVersionAvailable;



		private void InvokeIsUpdatingChanged(EventArgs e) {
			// The delegate is copied to a local first, so a handler removed between the null test
			// and the call cannot cause a null invocation.
			EventHandler updateEvent = IsUpdatingChanged;
			if (updateEvent != null)
				updateEvent(this, e);
		}

		private void InvokeNoNewerVersionAvailable(EventArgs e) {
			EventHandler updateEvent = NoNewerVersionAvailable;
			if (updateEvent != null)
				updateEvent(this, e);
		}

		#region Member Fields

		private readonly UpdateManager updateManager;
		private readonly Form ownerForm;
		private System.Windows.Forms.Timer updateCheckTimer;

		#endregion

	}
}
