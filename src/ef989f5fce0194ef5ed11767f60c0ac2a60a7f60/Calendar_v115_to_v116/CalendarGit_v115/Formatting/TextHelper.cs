/*
 * Answers availability, validity and existence checks and supplies text through static methods
 * that ignore their arguments and return fixed values. The three checks always return true, and
 * both GetText overloads return the same constant.
 */
using System.Runtime.CompilerServices;

namespace Formatting
{
    internal class TextHelper
    {
        internal static string defaultText;

        [MethodImpl(MethodImplOptions.NoInlining)]
        public static bool IsAvailable()
        {
            return true;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public static bool IsValid() => true;

        [MethodImpl(MethodImplOptions.NoInlining)]
        public static string GetText() => "";

        [MethodImpl(MethodImplOptions.NoInlining)]
        public static string GetText(bool first, bool second, bool third, bool fourth, bool fifth, bool sixth)
        {
            return "";
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public static bool Exists(string value)
        {
            return true;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        static TextHelper()
        {
            // Runs before the first use of any member, so defaultText is never null when read.
            defaultText = "";
        }
    }
}
