using System;
using System.Collections.Generic;
using System.Configuration;
using DataAccess;
using VCLib.Common;
using VCLib.Common.Logging;

namespace VCLib.Server
{
    /// <summary>
    /// The server's core: at Start it opens the database named by the connection string "FIES" of
    /// the configuration (creating the database when it is missing), lets each plug-in register its
    /// components and starts them; from then on processes run here. Stop stops the plug-ins and the
    /// components.
    /// </summary>
    public class ServerStarter
    {
        public delegate ServerStarter GetServerStarterHandler();

        private readonly List<PluginBase> plugins = new List<PluginBase>();
        private readonly bool isServer;

        /// <summary>How the process reaches the running server core (set by the host before Start).</summary>
        public static GetServerStarterHandler GetServerStarter { get; set; }

        public ServerStarter(bool isServer)
        {
            this.isServer = isServer;
            ProcessManager = new ProcessManager();
        }

        public ProcessManager ProcessManager { get; private set; }

        public IList<PluginBase> Plugins
        {
            get { return plugins.AsReadOnly(); }
        }

        public void RegisterPlugIn(PluginBase plugin)
        {
            plugins.Add(plugin);
        }

        public void Start()
        {
            AppContext.GetInstance().IsServer = isServer;
            ConnectionStringSettings setting = ConfigurationManager.ConnectionStrings["FIES"];
            if (setting == null)
                throw new ConfigurationErrorsException("The configuration has no connection string \"FIES\".");
            OpenDatabase(setting.ConnectionString);
            ProcessManager.RegisterHolder(ServerCore.Key, typeof(ServerCore));
            foreach (PluginBase plugin in plugins)
            {
                plugin.RegisterComponents();
                plugin.RegisterServices();
            }
            foreach (PluginBase plugin in plugins)
                plugin.OnBeforeStart();
            Process.Runner = ProcessManager;
            ProcessManager.Start();
            foreach (PluginBase plugin in plugins)
            {
                plugin.OnAfterStart();
                AppLogger.Instance.Write("Started", plugin.SystemCode, LogLevel.Information);
            }
        }

        public void Stop()
        {
            foreach (PluginBase plugin in plugins)
                plugin.OnStop();
            ProcessManager.Stop();
            if (Process.Runner == ProcessManager)
                Process.Runner = null;
        }

        private static void OpenDatabase(string connectionString)
        {
            var dialect = SqlDialects.SqlDialect.CreateDialect("POSTGRE");
            if (!dialect.DatabaseExists(connectionString))
                dialect.CreateDatabase(connectionString, "C.UTF-8");
            DatabaseAccess.ConnectionString = connectionString;
            DataContext.Current = new DataContext(new SqlDataProvider(connectionString));
        }
    }
}
