namespace Polenter.DesktopReminder.Design.Options
{
   /// <summary>
   /// Format zapisu i wyswietlania czasu (12h /24h )
   /// </summary>
   public enum TimeFormat
   {
      /// <summary>
      /// Nie okreslony
      /// </summary>
      Undefined,
      /// <summary>
      /// Format 24-hrs
      /// </summary>
      H24,
      /// <summary>
      /// Format 12-hrs
      /// </summary>
      H12
   }
}
