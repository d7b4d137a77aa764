using System;
using System.Collections;
using System.IO;
using System.IO.Compression;
using System.Runtime.Remoting;
using System.Runtime.Remoting.Channels;
using System.Runtime.Remoting.Channels.Tcp;
using System.Xml;
using __n0c690e4bc146ca4f57afa197;
using BackupActions;
using PriteTra.Update.Client;
using Remote;
using RollbackActions;
using UpdateModel;
using Xunit;

namespace Caldanix.Tests
{
    public class UpdateUtilityTests
    {
        /// <summary>
        /// Test double of the server's update service: one package, newer than version 1.0.
        /// </summary>
        public class PackageService : MarshalByRefObject, IRemoteUpdateService
        {
            public static readonly byte[] Package = { 1, 2, 3, 4, 5, 6, 7 };
            public static string AskedFor;

            public void __n53e67eec1f644aca87cd3a96(string productName, Version productVersion, ref int updateSize, ref string updateId)
            {
                AskedFor = productName + " " + productVersion;
                if (productVersion < new Version(2, 0))
                {
                    updateSize = Package.Length;
                    updateId = "pkg-2.0";
                }
            }

            public byte[] f1ecdf145c374243b52b7bb54e0afd73(string updateId, int offset, int length)
            {
                byte[] chunk = new byte[Math.Min(length, Package.Length - offset)];
                Array.Copy(Package, offset, chunk, 0, chunk.Length);
                return chunk;
            }

            public bool ddfe11665d4e4ff3822f2753adbc0ae3(string updateId)
            {
                return updateId == "pkg-2.0";
            }
        }

        class ProbeUpdater : RemoteUpdater
        {
            public ProbeUpdater(Version version) : base("CALDANIX", version) { }
            public StatusReport Manifest() { return CurrentManifest = LoadRemoteManifest(); }
            public byte[] Chunk(int offset, int length) { return DownloadChunk(offset, length); }
            public void Unzip(Stream zip, string target) { ExtractZip(zip, target); }
        }

        static string serviceUrl;

        static string ServiceUrl()
        {
            if (serviceUrl == null)
            {
                IDictionary properties = new Hashtable { { "port", 0 }, { "bindTo", "127.0.0.1" }, { "machineName", "127.0.0.1" }, { "name", "update-test" } };
                var channel = new TcpChannel(properties, null, null);
                ChannelServices.RegisterChannel(channel, false);
                RemotingConfiguration.RegisterWellKnownServiceType(typeof(PackageService), "RemoteUpdateService.rem", WellKnownObjectMode.Singleton);
                serviceUrl = channel.GetUrlsForUri("RemoteUpdateService.rem")[0];
            }
            return serviceUrl;
        }

        static void Configure(string installDirectory, string dataDirectory)
        {
            var section = new XmlDocument();
            section.LoadXml(string.Format(
                "<client><param name='installation_dir' value='{0}'/><param name='connection_string' value='{1}'/>" +
                "<param name='buffer_size' value='3'/><param name='client_ui_assembly' value='caldanix-test'/>" +
                "<param name='ptt_connection_string' value='{2}'/></client>", installDirectory, dataDirectory, ServiceUrl()));
            new Configuration().Create(null, null, section.DocumentElement);
        }

        [Fact]
        public void ReadsItsSectionAndAsksTheConfiguredUpdateService()
        {
            string install = TestSettings.NewTempDirectory();
            string data = Path.Combine(install, "update");
            Configure(install, data);
            Assert.Equal(install, Configuration.InstallDirectory());
            Assert.True(Directory.Exists(data));
            Assert.Equal(3, Configuration.BufferSize());
            Assert.Equal("caldanix-test", Configuration.MutexName());

            var updater = new ProbeUpdater(new Version(1, 0));
            StatusReport report = updater.Manifest();
            Assert.Equal("CALDANIX 1.0", PackageService.AskedFor);
            Assert.Equal("pkg-2.0", report.UpdateId);
            Assert.True(updater.VerifyPackage(report));
            Assert.Equal(new byte[] { 4, 5, 6 }, updater.Chunk(3, 3));

            Assert.Null(new ProbeUpdater(new Version(2, 0)).Manifest());
            Assert.False(updater.VerifyPackage(new StatusReport("pkg-1.0", 7)));
        }

        [Fact]
        public void UnzipsThePackageButNoEntryOutsideTheTarget()
        {
            Configure(TestSettings.NewTempDirectory(), TestSettings.NewTempDirectory());
            string target = TestSettings.NewTempDirectory();
            var updater = new ProbeUpdater(new Version(1, 0));

            updater.Unzip(Zip("bin/ClientApp.exe.config", "<configuration/>"), target);
            Assert.Equal("<configuration/>", File.ReadAllText(Path.Combine(target, "bin", "ClientApp.exe.config")));

            Assert.Throws<InvalidDataException>(() => updater.Unzip(Zip("../outside.txt", "x"), target));
            Assert.False(File.Exists(Path.Combine(target, "..", "outside.txt")));
        }

        [Fact]
        public void UpdateAndBackupActionsAreUndoneOnRevert()
        {
            string install = TestSettings.NewTempDirectory(), data = TestSettings.NewTempDirectory();
            File.WriteAllText(Path.Combine(install, "app.config"), "old");
            File.WriteAllText(Path.Combine(data, "app.config"), "new");
            File.WriteAllText(Path.Combine(data, "added.dll"), "added");
            var update = new RollbackAction();

            update.ApplyPatch(install, data, Action("update", "app.config"));
            update.ApplyPatch(install, data, Action("update", "added.dll"));
            Assert.Equal("new", File.ReadAllText(Path.Combine(install, "app.config")));
            Assert.Equal("added", File.ReadAllText(Path.Combine(install, "added.dll")));
            update.RevertPatch(install, data, Action("update", "app.config"));
            update.RevertPatch(install, data, Action("update", "added.dll"));
            Assert.Equal("old", File.ReadAllText(Path.Combine(install, "app.config")));
            Assert.False(File.Exists(Path.Combine(install, "added.dll")));

            var backup = new BackupAction();
            backup.ApplyPatch(install, data, Action("backup", "app.config"));
            Assert.False(File.Exists(Path.Combine(install, "app.config")));
            backup.RevertPatch(install, data, Action("backup", "app.config"));
            Assert.Equal("old", File.ReadAllText(Path.Combine(install, "app.config")));

            Assert.Throws<InvalidDataException>(() => update.ApplyPatch(install, data, Action("update", "../escape.dll")));
        }

        static XmlElement Action(string type, string name)
        {
            var document = new XmlDocument();
            XmlElement element = document.CreateElement("action");
            element.SetAttribute("type", type);
            element.SetAttribute("name", name);
            return element;
        }

        static Stream Zip(string entryName, string text)
        {
            var stream = new MemoryStream();
            using (var archive = new ZipArchive(stream, ZipArchiveMode.Create, true))
            using (var writer = new StreamWriter(archive.CreateEntry(entryName).Open()))
                writer.Write(text);
            stream.Position = 0;
            return stream;
        }
    }
}
