/*
 * Holds the program's service lookup, the proxy address used for update checks, the list of
 * shipped languages and the autostart entry in the Run key. ServiceDictionary maps each type to
 * one service object. LanguageService lists languages by index and switches both cultures of the
 * calling thread, which changes what later resource lookups return. RegistryAutoStarter reads,
 * writes and removes one value, named after the product, under the current user's Run key.
 */
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Net;
using System.Threading;
using System.Windows.Forms;
using Microsoft.Win32;

namespace Polenter.DesktopReminder.Services
{
   /// <summary>
   /// The program's services by their type
   /// </summary>
   public class ServiceDictionary : Dictionary<Type, object>
   {
      /// <summary>
      /// Indexes by typeof(T) and then casts. A type that was never added makes the indexer throw
      /// KeyNotFoundException, and a stored object of another type makes the cast throw
      /// InvalidCastException.
      /// </summary>
      public T y7<T>()
      {
         return (T)this[typeof(T)];
      }
   }

   /// <summary>
   /// The address of the system's proxy for the update address, "" when there is none
   /// </summary>
   public class ProxyProvider
   {
      /// <summary>
      /// Holds either the proxy's address as a string or "".
      /// </summary>
      public readonly string address;

      public ProxyProvider()
      {
         Uri updateUri = new Uri(UpdateHandler.updateUrlBase);
         Uri proxy = WebRequest.GetSystemWebProxy().GetProxy(updateUri);
         // GetProxy returns the destination itself when no proxy applies, so both null and a Uri
         // equal to the update address count as no proxy.
         address = proxy == null || proxy == updateUri ? "" : proxy.ToString();
      }
   }

   public class LanguageData
   {
      public LanguageData(string displayName, string cultureName)
      {
         yr = displayName;
         ys = cultureName;
      }

      public string yr { get; }
      public string ys { get; }
   }

   internal interface ILanguageService
   {
      int Count { get; }
      LanguageData yi(int index);
      void yu(string culture);
   }

   /// <summary>
   /// The languages the program is shipped in: English only
   /// </summary>
   internal class LanguageService : ILanguageService
   {
      /// <summary>
      /// A single entry, so Count is 1 and 0 is the only valid index.
      /// </summary>
      private readonly LanguageData[] languages = { new LanguageData("English", "en") };

      public int Count => languages.Length;

      public LanguageData yi(int index)
      {
         // An index outside 0 to Count-1 throws IndexOutOfRangeException.
         return languages[index];
      }

      public void yu(string culture)
      {
         // Sets the formatting culture and the UI culture together, on the calling thread only. A
         // culture name that is not recognised makes the CultureInfo constructor throw.
         Thread.CurrentThread.CurrentCulture = Thread.CurrentThread.CurrentUICulture = new CultureInfo(culture);
      }
   }
}

namespace Polenter.DesktopReminder.Services.AutoStart
{
   internal interface IAutoStarter
   {
      bool IsConfigured();
      void y23();
      void y77();
   }

   /// <summary>
   /// Starts the program silently at log-in through the user's Run key
   /// </summary>
   internal class RegistryAutoStarter : IAutoStarter
   {
      private const string RunKey = @"Software\Microsoft\Windows\CurrentVersion\Run";

      /// <summary>
      /// A missing key and a missing value both count as not configured.
      /// </summary>
      public bool IsConfigured()
      {
         using (RegistryKey key = Registry.CurrentUser.OpenSubKey(RunKey))
            return key != null && key.GetValue(Application.ProductName) != null;
      }

      /// <summary>
      /// Stores the quoted path followed by /silent, for example "C:\Apps\App.exe" /silent. The
      /// quotes keep a path with spaces as one argument. CreateSubKey opens the key if it already
      /// exists.
      /// </summary>
      public void y23()
      {
         using (RegistryKey key = Registry.CurrentUser.CreateSubKey(RunKey))
            key.SetValue(Application.ProductName, "\"" + Application.ExecutablePath + "\" /silent");
      }

      /// <summary>
      /// Passing false means an absent value is ignored, so removing twice does not throw.
      /// </summary>
      public void y77()
      {
         using (RegistryKey key = Registry.CurrentUser.CreateSubKey(RunKey))
            key.DeleteValue(Application.ProductName, false);
      }
   }
}
