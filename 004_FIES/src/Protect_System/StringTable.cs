namespace Protect_System
{
    /// <summary>
    /// The hidden strings of Fies.Client (resource "Fies.Client_HiddenStrings", not shipped): the
    /// first use throws, so a path that needs one stops there.
    /// </summary>
    internal static class StringTable
    {
        private static readonly HiddenStringTable strings = new HiddenStringTable(typeof(StringTable).Assembly);

        internal static string Get(int index)
        {
            return strings[index];
        }

        internal static string GetString(int index)
        {
            return strings[index];
        }

        internal static string ars(int index)
        {
            return strings[index];
        }
    }
}
