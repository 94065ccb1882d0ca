/*
 * Gives the running program's product version, as Windows Forms reads it from the assembly.
 */
using System.Windows.Forms;

namespace Polenter.DesktopReminder
{
  public static class UpdateInfo
  {
    /// <summary>The program's version</summary>
    public static string y22() => Application.ProductVersion;
  }
}
