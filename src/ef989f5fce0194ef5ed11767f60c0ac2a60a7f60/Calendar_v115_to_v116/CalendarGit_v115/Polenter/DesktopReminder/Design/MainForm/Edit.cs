/*
 * Names the edit window's add or edit mode and the date-or-time control modes.
 */
namespace Polenter.DesktopReminder.Design.MainForm.Edit
{
	public enum WindowMode
	{
		Adding,
		Editing
	}

	public enum TimeSpanControlMode
	{
		Date,
		Time
	}
}
