/*
 * Keeps one process-wide ServiceDictionary in a static slot that any code can read or replace; it
 * stays null until assigned.
 */
using Polenter.DesktopReminder.Services;

namespace Polenter.DesktopReminder
{
    public static class World
    {
        private static ServiceDictionary services;
        public static ServiceDictionary Services
        {
            get { return services; }
            set { services = value; }
        }
    }
}
