using System;
using System.IO;
using System.Xml.Serialization;

namespace Polenter.DesktopReminder.Configuration
{
  /// <summary>
  /// The settings of the Options dialog, in an XML file in the user's application-data folder
  /// </summary>
  public class AppSettings
  {
    private static AppSettings instance;

    /// <summary>The language, as an index of the language service</summary>
    public int al11;

    /// <summary>Check for updates automatically</summary>
    public bool al13;

    public bool open_instance;

    public bool CheckForUpdates;

    public string ProxyAddress = "";

    internal static string DataFolder => Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.ApplicationData), "DesktopCalendar");

    private static string FilePath => Path.Combine(DataFolder, "AppSettings.xml");

    /// <summary>The loaded settings</summary>
    public static AppSettings al12()
    {
      if (instance == null)
      {
        if (File.Exists(FilePath))
        {
          using (FileStream stream = File.OpenRead(FilePath))
            instance = (AppSettings) new XmlSerializer(typeof (AppSettings)).Deserialize(stream);
        }
        else
          instance = new AppSettings();
      }
      return instance;
    }

    /// <summary>Saves the settings</summary>
    public void akp()
    {
      Directory.CreateDirectory(DataFolder);
      using (FileStream stream = File.Create(FilePath))
        new XmlSerializer(typeof (AppSettings)).Serialize(stream, this);
    }
  }
}
