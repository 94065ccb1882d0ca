/*
 * Spreads the text lookups over three static classes that all call the shared GetString. Each
 * property uses its own name as the key and looks it up again on every read, so the result follows
 * whatever culture is current at that moment. A key with no entry in the resources gives null
 * rather than an error. Renaming a property changes the key it asks for.
 */
using System.Globalization;
using static Polenter.DesktopReminder.Properties.Resources;

namespace Polenter.DesktopReminder
{
  /// <summary>
  /// Holds the texts for choosing a language and weekdays, and also reports the current two-letter
  /// language code.
  /// </summary>
  public static class Language
  {
    /// <summary>The two-letter code of the current language</summary>
    public static string Name => CultureInfo.CurrentCulture.TwoLetterISOLanguageName;

    public static string TheBestVersion => GetString(nameof (TheBestVersion));
    public static string AvailableDays => GetString(nameof (AvailableDays));
    public static string SelectFirstDay => GetString(nameof (SelectFirstDay));
    public static string SelectAllDays => GetString(nameof (SelectAllDays));
    public static string DaysOfTheWeek => GetString(nameof (DaysOfTheWeek));
  }

  /// <summary>
  /// Holds captions for the options form and the shared OK and Cancel buttons, read from the same
  /// resource set as the other two classes.
  /// </summary>
  public static class GlobalTexts
  {
    /// <summary>
    /// The lookup runs again on each read, so a form built after a culture change gets the new
    /// language, while captions already assigned keep their old text.
    /// </summary>
    public static string AppearanceGroupBoxText => GetString(nameof (AppearanceGroupBoxText));
    public static string LanguageGroupBoxText => GetString(nameof (LanguageGroupBoxText));
    public static string OptionsFormOpenControlAtStart => GetString(nameof (OptionsFormOpenControlAtStart));
    public static string OptionsFormLanguageSelectionLabel => GetString(nameof (OptionsFormLanguageSelectionLabel));
    public static string OptionsFormUpdateGroupBoxText => GetString(nameof (OptionsFormUpdateGroupBoxText));
    public static string OptionsFormUpdateLabelText => GetString(nameof (OptionsFormUpdateLabelText));
    public static string OptionsFormButtonCheckForUpdates => GetString(nameof (OptionsFormButtonCheckForUpdates));
    public static string OptionsFormCheckBoxAutomaticUpdate => GetString(nameof (OptionsFormCheckBoxAutomaticUpdate));
    public static string OptionsFormTitle => GetString(nameof (OptionsFormTitle));
    public static string OkButton => GetString(nameof (OkButton));
    public static string CancelButton => GetString(nameof (CancelButton));
  }

  /// <summary>
  /// Each key spells out a namespace path, a form and a control, for example the copy button of
  /// ShortTermTaskEditForm.
  /// </summary>
  public static class Localization
  {
    public static string Design_MainForm_Edit_ShortTermTaskEditForm_CopyTitle => GetString(nameof (Design_MainForm_Edit_ShortTermTaskEditForm_CopyTitle));
    public static string Design_MainForm_Edit_ShortTermTaskEditForm_copyButton_Text => GetString(nameof (Design_MainForm_Edit_ShortTermTaskEditForm_copyButton_Text));
    public static string Design_MainForm_Edit_ShortTermTaskEditForm_submitButton_Text => GetString(nameof (Design_MainForm_Edit_ShortTermTaskEditForm_submitButton_Text));
    public static string Design_MainForm_Edit_ShortTermTaskEditForm_newTitle => GetString(nameof (Design_MainForm_Edit_ShortTermTaskEditForm_newTitle));
    public static string Design_MainForm_Edit_ShortTermTaskEditForm_editTitle => GetString(nameof (Design_MainForm_Edit_ShortTermTaskEditForm_editTitle));
    public static string Common_UI_okButton_Text => GetString(nameof (Common_UI_okButton_Text));
  }
}
