using System;
using System.CodeDom.Compiler;
using System.Configuration;
using System.Diagnostics;
using System.Drawing;

#nullable disable
namespace Polenter.DesktopReminder.Properties
{
  [GeneratedCode("Microsoft.VisualStudio.Editors.SettingsDesigner.SettingsSingleFileGenerator", "9.0.0.0")]
  internal sealed class Settings : ApplicationSettingsBase
  {
    private static Settings defaultInstance;

    public static Settings Default => defaultInstance;

    [DefaultSettingValue("")]
    [DebuggerNonUserCode]
    [UserScopedSetting]
    public string CurrentDatabaseFilename
    {
      get => (string) this["CurrentDatabaseFilename"];
      set => this["CurrentDatabaseFilename"] = (object) value;
    }

    [UserScopedSetting]
    [DefaultSettingValue("False")]
    [DebuggerNonUserCode]
    public bool ShowWeekNumbers
    {
      get => (bool) this["ShowWeekNumbers"];
      set => this["ShowWeekNumbers"] = (object) value;
    }

    [UserScopedSetting]
    [DefaultSettingValue("-1")]
    [DebuggerNonUserCode]
    public int FirstDayOfTheWeek
    {
      get => (int) this["FirstDayOfTheWeek"];
      set => this["FirstDayOfTheWeek"] = (object) value;
    }

    [DefaultSettingValue("0, 0")]
    [UserScopedSetting]
    [DebuggerNonUserCode]
    public Point MainFormLocation
    {
      get => (Point) this["MainFormLocation"];
      set => this["MainFormLocation"] = (object) value;
    }

    [DebuggerNonUserCode]
    [UserScopedSetting]
    [DefaultSettingValue("700, 500")]
    public Size MainFormSize
    {
      get => (Size) this["MainFormSize"];
      set => this["MainFormSize"] = (object) value;
    }

    [UserScopedSetting]
    [DefaultSettingValue("False")]
    [DebuggerNonUserCode]
    public bool AlwaysGrantMarkingAsDone
    {
      get => (bool) this["AlwaysGrantMarkingAsDone"];
      set => this["AlwaysGrantMarkingAsDone"] = (object) value;
    }

    [UserScopedSetting]
    [DefaultSettingValue("")]
    [DebuggerNonUserCode]
    public string Version
    {
      get => (string) this["Version"];
      set => this["Version"] = (object) value;
    }

    [UserScopedSetting]
    [DefaultSettingValue("False")]
    [DebuggerNonUserCode]
    public bool MinimizeToTray
    {
      get => (bool) this["MinimizeToTray"];
      set => this["MinimizeToTray"] = (object) value;
    }

    [ApplicationScopedSetting]
    [DefaultSettingValue("")]
    [DebuggerNonUserCode]
    public string Culture => this[nameof (Culture)] as string;

    [UserScopedSetting]
    [DebuggerNonUserCode]
    [DefaultSettingValue("")]
    public string AlarmSoundFile
    {
      get => (string) this["AlarmSoundFile"];
      set => this["AlarmSoundFile"] = (object) value;
    }

    [DefaultSettingValue("")]
    [DebuggerNonUserCode]
    [UserScopedSetting]
    public string SingleSoundFile
    {
      get => (string) this["SingleSoundFile"];
      set => this["SingleSoundFile"] = (object) value;
    }

    [DefaultSettingValue("0")]
    [UserScopedSetting]
    [DebuggerNonUserCode]
    public int SoundPolicy
    {
      get => (int) this["SoundPolicy"];
      set => this["SoundPolicy"] = (object) value;
    }

    [UserScopedSetting]
    [DefaultSettingValue("False")]
    [DebuggerNonUserCode]
    public bool ShowNotificationAsTopMostWindow
    {
      get => (bool) this["ShowNotificationAsTopMostWindow"];
      set => this["ShowNotificationAsTopMostWindow"] = (object) value;
    }

    [UserScopedSetting]
    [DefaultSettingValue("0")]
    [DebuggerNonUserCode]
    public int TaskViewState
    {
      get => (int) this["TaskViewState"];
      set => this["TaskViewState"] = (object) value;
    }

    [DefaultSettingValue("False")]
    [DebuggerNonUserCode]
    [UserScopedSetting]
    public bool ShowCalendar
    {
      get => (bool) this["ShowCalendar"];
      set => this["ShowCalendar"] = (object) value;
    }

    [UserScopedSetting]
    [DebuggerNonUserCode]
    [DefaultSettingValue("True")]
    public bool FirstRun
    {
      get => (bool) this["FirstRun"];
      set => this["FirstRun"] = (object) value;
    }

    [DefaultSettingValue("True")]
    [UserScopedSetting]
    [DebuggerNonUserCode]
    public bool AskIfImportDataFromDesktopReminder
    {
      get => (bool) this["AskIfImportDataFromDesktopReminder"];
      set => this["AskIfImportDataFromDesktopReminder"] = (object) value;
    }

    [DefaultSettingValue("True")]
    [UserScopedSetting]
    [DebuggerNonUserCode]
    public bool DisableAutoStartOfDesktopReminder
    {
      get => (bool) this["DisableAutoStartOfDesktopReminder"];
      set => this["DisableAutoStartOfDesktopReminder"] = (object) value;
    }

    [UserScopedSetting]
    [DefaultSettingValue("False")]
    [DebuggerNonUserCode]
    public bool MainFormMaximized
    {
      get => (bool) this["MainFormMaximized"];
      set => this["MainFormMaximized"] = (object) value;
    }

    [DebuggerNonUserCode]
    [UserScopedSetting]
    [DefaultSettingValue("True")]
    public bool CheckForUpdates
    {
      get => (bool) this["CheckForUpdates"];
      set => this["CheckForUpdates"] = (object) value;
    }

    [UserScopedSetting]
    [DebuggerNonUserCode]
    public DateTime LastUpdateDate
    {
      get => (DateTime) this["LastUpdateDate"];
      set => this["LastUpdateDate"] = (object) value;
    }

    [DebuggerNonUserCode]
    [UserScopedSetting]
    [DefaultSettingValue("60")]
    public int AutoUpdateDelay
    {
      get => (int) this["AutoUpdateDelay"];
      set => this["AutoUpdateDelay"] = (object) value;
    }

    static Settings() => Settings.defaultInstance = (Settings) SettingsBase.Synchronized((SettingsBase) new Settings());
  }
}
