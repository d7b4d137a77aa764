using System;
using System.IO;
using DataAccess;
using Npgsql;
using VCLib.Common.Logging;
using VCLib.Server;

namespace VCLib.WebApi
{
    /// <summary>
    /// The plug-in that brings the database schema up to the metadata before the server starts: the
    /// missing tables are created from the metadata, then the scripts under db/ (next to the
    /// program's assemblies, in the order of their names) are run.
    /// </summary>
    public class SchemaServerStarter : PluginBase
    {
        public SchemaServerStarter(ServerStarter starter) : base(starter)
        {
        }

        public override string SystemCode
        {
            get { return "Schema"; }
        }

        public override void OnBeforeStart()
        {
            var provider = (SqlDataProvider)DataContext.Current.Provider;
            foreach (string created in provider.CreateMissingTables())
                AppLogger.Instance.Write("Table created: " + created, SystemCode, LogLevel.Information);
            string scripts = Path.Combine(Path.GetDirectoryName(typeof(SchemaServerStarter).Assembly.Location), "db");
            if (!Directory.Exists(scripts))
                return;
            string[] files = Directory.GetFiles(scripts, "*.sql");
            Array.Sort(files, StringComparer.Ordinal);
            using (NpgsqlConnection connection = provider.Open())
                foreach (string file in files)
                    using (var command = new NpgsqlCommand(File.ReadAllText(file), connection))
                        command.ExecuteNonQuery();
        }
    }
}
