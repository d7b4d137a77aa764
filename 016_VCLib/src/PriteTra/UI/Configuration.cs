namespace PriteTra.UI
{
    /// <summary>The client's settings of the user interface (appSettings of the client's configuration file).</summary>
    public static class Configuration
    {
        /// <summary>True unless the setting AllowExport is false: lists may be exported to files.</summary>
        public static bool IsExportAllowed()
        {
            string value = System.Configuration.ConfigurationManager.AppSettings["AllowExport"];
            bool allowed;
            return string.IsNullOrEmpty(value) || !bool.TryParse(value, out allowed) || allowed;
        }
    }
}
