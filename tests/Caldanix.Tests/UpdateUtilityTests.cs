using System;
using System.IO;
using System.IO.Compression;
using System.Xml;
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
        internal class ProbeUpdater : RemoteUpdater
        {
            public ProbeUpdater(Version version) : base("CALDANIX", version) { }
            public StatusReport Manifest() { return CurrentManifest = LoadRemoteManifest(); }
            public byte[] Chunk(int offset, int length) { return DownloadChunk(offset, length); }
            public void Unzip(Stream zip, string target) { ExtractZip(zip, target); }
        }

        internal static void Configure(string installDirectory, string dataDirectory, string serviceUrl = "tcp://127.0.0.1:1/RemoteUpdateService.rem")
        {
            var section = new XmlDocument();
            section.LoadXml(string.Format(
                "<client><param name='installation_dir' value='{0}'/><param name='data_dir' value='{1}'/>" +
                "<param name='buffer_size' value='3'/><param name='mutex_name' value='caldanix-test'/><param name='connection_string' value='Database=caldanix'/>" +
                "<param name='server_url' value='{2}'/></client>", installDirectory, dataDirectory, serviceUrl));
            new Configuration().Create(null, null, section.DocumentElement);
        }

        [Fact]
        public void UnzipsThePackageButNoEntryOutsideTheTarget()
        {
            string data = TestSettings.NewTempDirectory();
            Configure(TestSettings.NewTempDirectory(), data);
            // Each setting is read under its own name.
            Assert.Equal(new[] { data, "caldanix-test", "Database=caldanix", "tcp://127.0.0.1:1/RemoteUpdateService.rem" },
                new[] { Configuration.DataDirectory(), Configuration.MutexName(), Configuration.ConnectionString(), Configuration.ServerUrl() });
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
