namespace Updater
{
    /// <summary>
    /// Fixed names the updater works with.
    /// </summary>
    internal static class Consts
    {
        /// <summary>Appended to the product name to name the close-request window message.</summary>
        internal const string AppBaseNameSufix = "_UpdateMessage";

        /// <summary>Command-line switch (compared in lower case) that suppresses message boxes.</summary>
        internal const string AppSilentMode = "/silent";

        /// <summary>File in the installation directory that holds the installed version.</summary>
        internal const string AppVersionFileName = "version.txt";

        /// <summary>Manifest section whose actions are applied to the installation.</summary>
        internal const string AppMainFolder = "main";
    }
}
