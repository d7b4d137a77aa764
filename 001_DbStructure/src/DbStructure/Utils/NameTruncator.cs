namespace DbStructure.Utils
{
    /// <summary>
    /// Cuts database object names to the length a server keeps.
    /// </summary>
    public static class NameTruncator
    {
        /// <summary>
        /// The first maxLength characters of value, or value itself when it is not longer.
        /// </summary>
        public static string RightString(string value, int maxLength)
        {
            return value.Length > maxLength ? value.Substring(0, maxLength) : value;
        }
    }
}
