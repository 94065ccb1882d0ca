/*
 * Declares a contract for a database file name and for attaching, detaching or creating the
 * database.
 */
using Polenter.DesktopReminder.Data;

namespace Polenter.DesktopReminder.Contracts
{
   internal interface IDatabaseLocator
   {
      string DatabaseFilename { get; }
      bool AttachDatabase();
      bool DettachDatabase();
      void CreateDatabase();

   }
}
