/*
 * Declares two empty internal classes in the Scheduling namespace.
 */
namespace Scheduling
{
    class LicenseItem
    {
    }

    class DisplayInfo
    {
    }
}
