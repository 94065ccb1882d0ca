/*
 * Keeps a shared byte buffer, which is empty after static initialization, and checks whether a
 * byte array decodes as UTF-8 to non-empty text.
 */
using System.Runtime.CompilerServices;
using System.Text;

namespace Formatting
{
    internal class ByteCodec
    {
        internal static byte[] buffer;

        [MethodImpl(MethodImplOptions.NoInlining)]
        public static bool Verify(byte[] value) => value.Length > 0 && (Encoding.UTF8.GetString(value, 0, value.Length) ?? "") != "";

        [MethodImpl(MethodImplOptions.NoInlining)]
        public static byte[] Transform(byte[] value) => null;

        [MethodImpl(MethodImplOptions.NoInlining)]
        static ByteCodec()
        {
            buffer = new byte[0];
        }
    }
}
