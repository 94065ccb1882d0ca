// Stand-in for the string decryptor that the obfuscator of the protected build adds.
// Its encrypted string table is not part of the source, so there is nothing to decrypt:
// bas() prepares nothing and DecryptString2 gives an empty string for every index.
namespace Bootstrap
{
    internal static class StringDecryptor
    {
        internal static void bas()
        {
        }

        internal static string DecryptString2(int index)
        {
            return string.Empty;
        }
    }
}
