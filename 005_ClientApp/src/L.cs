using System.IO;

namespace ClientApp
{
    /// <summary>
    /// The client's run: Init names it and makes its folder for pack files (temporary files of
    /// the run), Dispose stops the client host, ClearPacks removes the pack files.
    /// </summary>
    static class L
    {
        static string packFolder;

        public static void Init(string name)
        {
            packFolder = Path.Combine(Path.GetTempPath(), name);
            Directory.CreateDirectory(packFolder);
        }

        public static void Dispose()
        {
            AppLauncher.Stop();
        }

        public static void ClearPacks()
        {
            if (packFolder != null && Directory.Exists(packFolder))
                Directory.Delete(packFolder, true);
        }
    }
}
