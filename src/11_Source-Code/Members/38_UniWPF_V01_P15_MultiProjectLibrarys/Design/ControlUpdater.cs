 /*
  * Collects every control in a control tree that implements IUIUpdateable and calls
  * UpdateModelFromUI on them, from the shallowest nesting level to the deepest. The recursion
  * enters each control's children whether or not the parent is updateable. Because ControlUpdater
  * implements the same interface, it can be driven wherever a single updateable control is
  * expected.
  */
 namespace ControlUpdates {
	using System.Collections.Generic;
	using System.Windows.Forms;
	using Polenter.DesktopReminder.Design;

	/// <summary>
	/// Traverses controls collection recursively and updates data for each control implementing IUIUpdateable
	/// </summary>
	internal class ControlUpdater : IUIUpdateable {
		public ControlUpdater(Control.ControlCollection controls) {
			this.controls = controls;
		}

		public void UpdateModelFromUI() {
			List<UpdatableEntry> updateableControls = new List<UpdatableEntry>();
			// Top-level controls get depth 1.
			GetUpdatableControls(controls, 1, updateableControls);
			// List.Sort is not stable, so controls at the same depth are not guaranteed to keep
			// their collection order.
			updateableControls.Sort(CompareUpdatableControls);
			foreach (UpdatableEntry control in updateableControls) {
				control.Updateable.UpdateModelFromUI();
			}
		}

		private static int CompareUpdatableControls(UpdatableEntry x, UpdatableEntry y) {
			return x.Priority.CompareTo(y.Priority);
		}

		private void GetUpdatableControls(Control.ControlCollection controls, int tabIndex, ICollection<UpdatableEntry> updatetableControls) {
			foreach (Control control in controls) {
				if (control is IUIUpdateable) {
					UpdatableEntry updatableControl = new UpdatableEntry(tabIndex, (IUIUpdateable)control);
					updatetableControls.Add(updatableControl);
				}
				// The value passed down is nesting depth, not Control.TabIndex. A control inside a
				// panel on the form gets 2, and its own children get 3.
				GetUpdatableControls(control.Controls, tabIndex + 1, updatetableControls);
			}
		}

		private class UpdatableEntry {
			public UpdatableEntry(int tabIndex, IUIUpdateable updateable) {
				this.tabIndex = tabIndex;
				this.updateable = updateable;
			}

			public int Priority {
				get {
					return tabIndex;
				}
				set {
					tabIndex = value;
				}
			}

			public IUIUpdateable Updateable {
				get {
					return updateable;
				}
				set {
					updateable = value;
				}
			}

			private int tabIndex;

			private IUIUpdateable updateable;
		}

		private readonly Control.ControlCollection controls;
	}
}
