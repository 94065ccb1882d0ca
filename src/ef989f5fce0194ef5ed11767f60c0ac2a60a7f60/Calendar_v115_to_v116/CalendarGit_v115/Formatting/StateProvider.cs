/*
 * Gives the whole process one shared ReminderState and carries key load and save hooks. The static
 * constructor creates the state before any first use, so Current() returns an object unless
 * Current(null) has replaced it. Because the field is static and has no locking, every caller on
 * every thread works on the same instance.
 */
using System.Runtime.CompilerServices;
using System.Text;

namespace Formatting
{
    internal class StateProvider
    {
        /// <summary>
        /// Process-wide; replacing it with Current(value) changes what every later Current() call
        /// returns.
        /// </summary>
        private static ReminderState state;

        [MethodImpl(MethodImplOptions.NoInlining)]
        [SpecialName]
        public static ReminderState Current() => StateProvider.state;

        [MethodImpl(MethodImplOptions.NoInlining)]
        [SpecialName]
        public static void Current(ReminderState value)
        {
            StateProvider.state = value;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public static byte[] LoadKey()
        {
            // Returns null on every call, so callers must handle a null array.
            return null;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void SaveKey(string value)
        {
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void SaveKey(byte[] value)
        {
            // Decodes the whole array as UTF-8 and hands the text to the string overload; a null
            // array throws on value.Length.
            SaveKey(Encoding.UTF8.GetString(value, 0, value.Length));
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        static StateProvider()
        {
            StateProvider.state = new ReminderState();
        }
    }
}
