/*
 * Defines the actions a task context menu forwards, and an event the implementer raises to request
 * a UI refresh.
 */
using System;

namespace Polenter.DesktopReminder
{
	public interface IContextMenuController
	{
		void AddTaskClick();

		void AddShortTermTaskClick();

		void ModifyTaskClick();

		void MarkAsDoneClick();

		void RemoveTaskClick();

		event EventHandler UpdateUIRequired;
	}
}
