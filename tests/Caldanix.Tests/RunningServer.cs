using System;
using System.Collections;
using System.Collections.Generic;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Net;
using System.Net.Sockets;
using System.Runtime.Remoting.Channels;
using System.Runtime.Remoting.Channels.Tcp;
using System.Threading;
using System.Xml;
using SqlDialects;

namespace Caldanix.Tests
{
    /// <summary>
    /// bin/ServerApp.exe started under mono-service as the README says, from a folder that holds
    /// the program's files (a copy of the exe, links to the rest of bin/) and a ServerApp.exe.config pointing at a fresh database,
    /// a free port on 127.0.0.1 and its own update folder; its event log is a folder of files.
    /// </summary>
    public sealed class RunningServer : IDisposable
    {
        readonly Process service;
        readonly string connectionString;

        public RunningServer() : this(null)
        {
        }

        /// <summary>A server whose ServerApp.exe.config is changed by the caller before the start.</summary>
        internal RunningServer(Action<XmlDocument> configure)
        {
            Folder = TestSettings.NewTempDirectory();
            string bin = Path.Combine(TestSettings.RepoRoot, "bin");
            // The exe is copied (the service reads the config next to the exe's real path); the
            // assemblies and db/ are linked.
            foreach (string entry in Directory.GetFiles(bin, "*.dll").Concat(new[] { Path.Combine(bin, "CALDANIX.UpdateUtility.exe"), Path.Combine(bin, "db") }))
                Exec("ln", "-s", entry, Path.Combine(Folder, Path.GetFileName(entry)));
            File.Copy(Path.Combine(bin, "ServerApp.exe"), Path.Combine(Folder, "ServerApp.exe"));
            Port = FreePort();
            UpdateFolder = Path.Combine(Folder, "updates");
            Directory.CreateDirectory(UpdateFolder);
            string database = "caldanix_server_" + Guid.NewGuid().ToString("N").Substring(0, 8);
            connectionString = string.Format("Host={0};Database={1};Username={2};Password={3}", TestSettings.PgHost, database, TestSettings.PgUser, TestSettings.PgPassword);

            var config = new XmlDocument();
            config.Load(Path.Combine(bin, "ServerApp.exe.config"));
            ((XmlElement)config.SelectSingleNode("//connectionStrings/add[@name='FIES']")).SetAttribute("connectionString", connectionString);
            ((XmlElement)config.SelectSingleNode("//appSettings/add[@key='UpdateFolder']")).SetAttribute("value", UpdateFolder);
            ((XmlElement)config.SelectSingleNode("//channel[@ref='tcp']")).SetAttribute("port", Port.ToString());
            if (configure != null)
                configure(config);
            config.Save(Path.Combine(Folder, "ServerApp.exe.config"));

            EventLogFolder = Path.Combine(Folder, "eventlog");
            // Its output goes to a file, so the service holds no pipe of the test run.
            var start = new ProcessStartInfo("sh", string.Format("-c \"exec mono /usr/lib/mono/4.5/mono-service.exe -l:{0} -d:{1} {2} >{1}/service.out 2>&1\"",
                Path.Combine(Folder, "server.lock"), Folder, Path.Combine(Folder, "ServerApp.exe"))) { UseShellExecute = false };
            start.EnvironmentVariables["MONO_EVENTLOG_TYPE"] = "local:" + EventLogFolder;
            service = Process.Start(start);
            for (int i = 0; i < 240 && !EventLog().Contains("Service started successfully."); i++)
            {
                if (service.HasExited)
                    throw new InvalidOperationException("The server stopped at its start:\n" + EventLog());
                Thread.Sleep(500);
            }
            if (!EventLog().Contains("Service started successfully."))
                throw new TimeoutException("The server did not start:\n" + EventLog());
        }

        public string Folder { get; private set; }
        public string EventLogFolder { get; private set; }
        public string UpdateFolder { get; private set; }
        public int Port { get; private set; }

        public string Url(string objectUri)
        {
            return "tcp://127.0.0.1:" + Port + "/" + objectUri;
        }

        /// <summary>All event log entries written so far, oldest first.</summary>
        public string EventLog()
        {
            if (!Directory.Exists(EventLogFolder))
                return "";
            return string.Join("\n", Directory.GetFiles(EventLogFolder, "*.log", SearchOption.AllDirectories)
                .OrderBy(f => int.Parse(Path.GetFileNameWithoutExtension(f))).Select(File.ReadAllText));
        }

        /// <summary>Stops the service as mono-service is told to (a TERM signal to the pid in its lock file).</summary>
        public void Stop()
        {
            if (service.HasExited)
                return;
            Exec("kill", File.ReadAllText(Path.Combine(Folder, "server.lock")).Trim());
            service.WaitForExit(60000);
        }

        /// <summary>Makes this test process's processes run on the server (a client's connection).</summary>
        public void Connect()
        {
            if (ChannelServices.GetChannel("client") == null)
                ChannelServices.RegisterChannel(new TcpChannel(new Hashtable { { "name", "client" }, { "port", 0 }, { "bindTo", "127.0.0.1" } }, null,
                    new BinaryServerFormatterSinkProvider { TypeFilterLevel = System.Runtime.Serialization.Formatters.TypeFilterLevel.Full }), false);
            VCLib.Common.Process.Runner = (VCLib.Common.IProcessRunner)Activator.GetObject(typeof(VCLib.Server.RemoteService), Url("VCLib.rem"));
        }

        /// <summary>The rows a query gives on the server's database (its values are the parameters @p0, @p1, …).</summary>
        public List<object[]> Rows(string sql, params object[] values)
        {
            var rows = new List<object[]>();
            using (var connection = new Npgsql.NpgsqlConnection(connectionString))
            using (var command = new Npgsql.NpgsqlCommand(sql, connection))
            {
                connection.Open();
                for (int i = 0; i < values.Length; i++)
                    command.Parameters.AddWithValue("p" + i, values[i]);
                using (Npgsql.NpgsqlDataReader reader = command.ExecuteReader())
                    while (reader.Read())
                    {
                        var row = new object[reader.FieldCount];
                        reader.GetValues(row);
                        rows.Add(row);
                    }
            }
            return rows;
        }

        public void Dispose()
        {
            VCLib.Common.Process.Runner = null;
            Stop();
            Npgsql.NpgsqlConnection.ClearAllPools();
            SqlDialect.CreateDialect("POSTGRE").DropDatabase(connectionString);
        }

        public static int FreePort()
        {
            var listener = new TcpListener(IPAddress.Loopback, 0);
            listener.Start();
            int port = ((IPEndPoint)listener.LocalEndpoint).Port;
            listener.Stop();
            return port;
        }

        static void Exec(string file, params string[] args)
        {
            using (var process = Process.Start(new ProcessStartInfo(file, string.Join(" ", args.Select(a => "\"" + a + "\""))) { UseShellExecute = false }))
                process.WaitForExit();
        }
    }

    /// <summary>The tests' records: a new record of a data object with its fields set by name (name, value, …).</summary>
    static class TestRecords
    {
        public static EntityFactories.EntityRecord New(this DataAccess.DataContext context, string dataName, bool initialize, params object[] fieldsAndValues)
        {
            EntityFactories.EntityRecord record = context.Create(dataName, initialize);
            for (int i = 0; i < fieldsAndValues.Length; i += 2)
                record.SetFieldValue(new Schema.FieldDescriptor((string)fieldsAndValues[i]), fieldsAndValues[i + 1]);
            return record;
        }

        /// <summary>A new record with its fields set, saved through the context.</summary>
        public static EntityFactories.EntityRecord Saved(this DataAccess.DataContext context, string dataName, bool initialize, params object[] fieldsAndValues)
        {
            EntityFactories.EntityRecord record = New(context, dataName, initialize, fieldsAndValues);
            context.Save(record);
            return record;
        }

        /// <summary>The program settings' record that the server ships, with a column changed and saved through the context.</summary>
        public static EntityFactories.EntityRecord ChangedSettings(this DataAccess.DataContext context, string column, object value)
        {
            EntityFactories.EntityRecord settings = context.Select(new DataQuery("FIES.PROGRAM_SETTINGS")).OfType<EntityFactories.EntityRecord>().Single();
            settings.SetFieldValue(new Schema.FieldDescriptor(column), value);
            context.Save(settings);
            return settings;
        }
    }
}
