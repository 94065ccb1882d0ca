/*
 * Defines a single method for copying edited values from a UI into its model.
 */
namespace Polenter.DesktopReminder.Design
{
	public interface IUIUpdateable
	{
		void UpdateModelFromUI();
	}
}
