/*
 * Looks up the program's texts by name in the embedded resources for the current culture. Each
 * property passes its own name through nameof, so renaming a property changes the resource key it
 * reads.
 */
using System.Globalization;
using System.Resources;

namespace Polenter.DesktopReminder.Properties
{
  /// <summary>
  /// The program's texts (Resources.resx), in the current culture
  /// </summary>
  internal static class Resources
  {
    /// <summary>
    /// Resolves the resource set from the Resources type, so the embedded file must sit under that
    /// type's full name.
    /// </summary>
    private static readonly ResourceManager resourceManager = new ResourceManager(typeof (Resources));

    internal static string GetString(string name) => resourceManager.GetString(name, CultureInfo.CurrentCulture);

    internal static string TodayYouWillSeeAReminder => GetString(nameof (TodayYouWillSeeAReminder));

    internal static string TheNextAreReminderDay => GetString(nameof (TheNextAreReminderDay));
  }
}
