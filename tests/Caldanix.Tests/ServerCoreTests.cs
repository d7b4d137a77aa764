using System;
using System.Collections.Generic;
using System.Linq;
using DataAccess;
using EntityFactories;
using VCLib.Common;
using VCLib.Server;
using Xunit;

namespace Caldanix.Tests
{
    /// <summary>
    /// The server core in this process: the FIES plug-in's components registered as the server
    /// registers them, running processes on a fresh database.
    /// </summary>
    public class ServerCoreTests : IClassFixture<FiesDatabase>, IDisposable
    {
        readonly ServerStarter starter = new ServerStarter(true);
        readonly DataContext context;

        public ServerCoreTests(FiesDatabase database)
        {
            DatabaseAccess.ConnectionString = database.Provider.ConnectionString;
            context = DataContext.Current;
            new FIES.Server.PcStarter(starter).RegisterComponents();
            Process.Runner = starter.ProcessManager;
            starter.ProcessManager.Start();
        }

        public void Dispose()
        {
            starter.Stop();
        }

        EntityRecord Save(string dataName, string column, object value)
        {
            EntityRecord record = context.Create(dataName, false);
            record.SetFieldValue(new Schema.FieldDescriptor(column), value);
            new Process("Save", record).Run();
            return record;
        }

        [Fact]
        public void TheProgramSettingsRecordIsShippedOnceAndTheHolderKeepsItUntilRefreshed()
        {
            // A second start of the server prepares the database again and writes no second record.
            new VCLib.WebApi.SchemaServerStarter(starter).OnBeforeStart();
            var holder = (App.Settings.ProgramSettingsHolder)starter.ProcessManager.GetComponent(new LookupKey("FIES", "ProgramSettingsHolder"));
            Assert.False(holder.CurrentSettings.IsMeeting().IsTrue());
            context.ChangedSettings("IsMeeting", true);
            Assert.False(holder.CurrentSettings.IsMeeting().IsTrue());

            new Process("RefreshLpuSettingsHolder").Run();
            Assert.True(holder.CurrentSettings.IsMeeting().IsTrue());
        }

        [Fact]
        public void VersionStampsChangeWhenARecordTheyFollowIsSaved()
        {
            var versions = VersionRegistry.VersionHolder.Instance;
            versions.AddVersion("Cities", new List<string> { "FIES.CITY" });
            string stamp;
            List<string> changed;
            versions.TryGetChangedKeys("0", out stamp, out changed);
            System.Threading.Thread.Sleep(20);

            Save("FIES.COUNTRY", "Name", "Elsewhere");
            Assert.False(versions.TryGetChangedKeys(stamp, out _, out changed));
            Save("FIES.CITY", "Name", "Kazan");
            Assert.True(versions.TryGetChangedKeys(stamp, out _, out changed));
            Assert.Equal(new[] { "Cities" }, changed);
        }

        [Fact]
        public void UsersHolderReadsTheUsersWithTheirOrganisation()
        {
            EntityRecord mo = Save("FIES.MO", "NAM_MOP", "Clinic 1");
            EntityRecord user = context.Create("CALDANIX.USERS", false);
            user.SetFieldValue(App.Users.Users2.MoKey, mo);
            new Process("Save", user).Run();

            var holder = (UsersTableMapping.UsersEntity)starter.ProcessManager.GetComponent(new LookupKey("FIES", "UsersEntity"));
            EntityRecord held = holder.GetItem((Guid)user.PrimaryKey);
            Assert.Equal("Clinic 1", ((EntityRecord)held.GetFieldValue(App.Users.Users2.MoKey)).GetFieldValue(new Schema.FieldDescriptor("NAM_MOP")));
        }
    }
}
