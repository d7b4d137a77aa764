extern alias client;
using System;
using System.Collections.Generic;
using System.IO;
using System.Net.Sockets;
using DataAccess;
using EntityFactories;
using Remote;
using UpdateModel;
using VCLib.Common;
using VCLib.SDProcessing;
using Xunit;

namespace Caldanix.Tests
{
    /// <summary>
    /// The server as it runs: ServerApp.exe under mono-service, reached by a client over remoting.
    /// </summary>
    public class ServerTests : IClassFixture<RunningServer>
    {
        readonly RunningServer server;

        public ServerTests(RunningServer server)
        {
            this.server = server;
            server.Connect();
        }

        [Fact]
        public void StartsLogsItsServicesAndChannelsAndStopsUnregisteringThem()
        {
            using (var own = new RunningServer())
            {
                string log = own.EventLog();
                Assert.Contains("well-known services registered:\nVCLib.rem\nRemoteUpdateService.rem", log.Replace("\r", ""));
                Assert.Contains("Name = tcp, Uri = tcp://127.0.0.1:" + own.Port, log);
                own.Stop();
                Assert.Contains("Service stopped successfully.", own.EventLog());
                Assert.Throws<SocketException>(() => new TcpClient("127.0.0.1", own.Port).Dispose());
            }
        }

        [Fact]
        public void NumbersComeFromTheDatabaseFunctionsAndSeriesRunOut()
        {
            int first = NumberGeneration.NumberGenerator.GenerateNumber(7, "Invoice");
            Assert.Equal(first + 1, NumberGeneration.NumberGenerator.GenerateNumber(7, "Invoice"));
            Assert.Equal(1, NumberGeneration.NumberGenerator.GenerateNumber(8, "Invoice"));

            Assert.Equal("000000000050", SpravkaGibddNumbers.SpravkaGibddNumberGenerator.GenerateSpravkaGibddNumber(7, "G", "50", "51"));
            Assert.Equal("000000000051", SpravkaGibddNumbers.SpravkaGibddNumberGenerator.GenerateSpravkaGibddNumber(7, "G", "50", "51"));
            var used = Assert.Throws<ProcessException>(() => SpravkaGibddNumbers.SpravkaGibddNumberGenerator.GenerateSpravkaGibddNumber(7, "G", "50", "51"));
            Assert.Equal("Номера для данной ЛПУ кончились.", used.Message);
        }

        [Fact]
        public void ServerConfigurationGivesSettingsAndTheServerTime()
        {
            Assert.Equal("False", ServerConfigurationProvider.GetServerConfiguration("Territorial"));
            Assert.Null(ServerConfigurationProvider.GetServerConfiguration("NoSuchSetting"));
            // A setting that is no client switch is not handed out.
            Assert.Null(ServerConfigurationProvider.GetServerConfiguration("UpdateFolder"));
            var time = (DateTime)ServerConfigurationProvider.GetServerConfiguration("GetDateTime");
            Assert.InRange(time, DateTime.Now.AddMinutes(-1), DateTime.Now.AddMinutes(1));
        }

        [Fact]
        public void ServerVersionIsTheAssemblyMajorAndTheSchemaVersion()
        {
            string version = ServerVersion.ServerVersionProvider.GetServerVersion();
            Assert.Equal(typeof(NumberGeneration.NumberGenerator).Assembly.GetName().Version.Major + ".1", version);
            var unknown = Assert.Throws<ProcessException>(() => new Process("NoSuchProcess").Run());
            Assert.Contains("NoSuchProcess", unknown.Message);
        }

        [Fact]
        public void ClientQueriesTakeTheServersCurrentTimeAndTheUsersOrganisation()
        {
            var remote = (IDataProvider)Activator.GetObject(typeof(VCLib.Server.RemoteService), server.Url("VCLib.rem"));
            var context = new DataContext(remote);
            EntityRecord past = context.Create("FIES.V002_PROFILE", false);
            past.SetFieldValue(new Schema.FieldDescriptor("PRNAME"), "past");
            past.SetFieldValue(new Schema.FieldDescriptor("DATEBEG"), DateTime.Now.AddDays(-1));
            context.Save(past);
            EntityRecord future = context.Create("FIES.V002_PROFILE", false);
            future.SetFieldValue(new Schema.FieldDescriptor("PRNAME"), "future");
            future.SetFieldValue(new Schema.FieldDescriptor("DATEBEG"), DateTime.Now.AddDays(1));
            context.Save(future);
            EntityRecord mo = context.Create("FIES.MO", false);
            mo.SetFieldValue(new Schema.FieldDescriptor("NAM_MOP"), "Clinic 7");
            context.Save(mo);
            context.Save(context.Create("FIES.MO", false));
            string login = "operator-" + Guid.NewGuid().ToString("N");
            EntityRecord user = context.Create("VCLib.BASE_USERS", false);
            user.SetFieldValue(User.LoginField, login);
            context.Save(user);
            EntityRecord fiesUser = context.Create("FIES.USERS", false);
            fiesUser.SetFieldValue(new Schema.FieldDescriptor("UsersID"), user.PrimaryKey);
            fiesUser.SetFieldValue(App.Users.Users2.MoKey, mo);
            context.Save(fiesUser);

            // The client signs in, and its parameters holder is initialised as the module catalog does.
            ClientContext.TSServer.SetServerAddress("127.0.0.1", server.Port.ToString());
            ClientContext.TSServer.Connect(login);
            try
            {
                new client::FIES.Client.ParametersHolder().Initialize(null, new System.Collections.Hashtable());
                var request = new DataRequest("FIES.V002_PROFILE", new BinaryExpression(new Schema.FieldDescriptor("DATEBEG"),
                    client::FIES.Client.ParametersHolder.StepCurrentDatetime, OperatorKind.LessOrEqual));
                request.Fields.Add(new Schema.FieldDescriptor("PRNAME"));
                Assert.Equal(new[] { "past" }, DataContext.Current.Provider.Execute(request).ConvertAll(r => (string)r[0]));

                var mine = new DataRequest("FIES.MO", new BinaryExpression(new Schema.FieldDescriptor("MoID"), client::FIES.Client.ParametersHolder.StepCurrentMo));
                mine.Fields.Add(new Schema.FieldDescriptor("NAM_MOP"));
                Assert.Equal(new[] { "Clinic 7" }, DataContext.Current.Provider.Execute(mine).ConvertAll(r => (string)r[0]));
            }
            finally
            {
                VCLib.SDProcessing.SessionContext.SetCurrentObject(null);
                ClientContext.TSServer.Disconnect();
                server.Connect();
            }
        }

        [Fact]
        public void AGeneratedIntegerKeyIsGivenOnInsert()
        {
            var context = new DataContext((IDataProvider)Activator.GetObject(typeof(VCLib.Server.RemoteService), server.Url("VCLib.rem")));
            EntityRecord first = context.Create("FIES.WEB_STATISTICS_PATH", false);
            first.SetFieldValue(new Schema.FieldDescriptor("Route"), "/plans");
            context.Save(first);
            EntityRecord second = context.Create("FIES.WEB_STATISTICS_PATH", false);
            context.Save(second);
            Assert.IsType<int>(first.PrimaryKey);
            Assert.Equal((int)first.PrimaryKey + 1, second.PrimaryKey);
            Assert.Equal("/plans", context.Find("FIES.WEB_STATISTICS_PATH", first.PrimaryKey).GetFieldValue(new Schema.FieldDescriptor("Route")));
        }

        [Fact]
        public void TheUpdateUtilityReadsItsSectionAndAsksTheServerForTheNewestPackage()
        {
            string install = TestSettings.NewTempDirectory();
            string data = Path.Combine(install, "update");
            UpdateUtilityTests.Configure(install, data, server.Url("RemoteUpdateService.rem"));
            Assert.Equal(install, PriteTra.Update.Client.Configuration.InstallDirectory());
            Assert.True(Directory.Exists(data));
            Assert.Equal(3, PriteTra.Update.Client.Configuration.BufferSize());
            Assert.Equal("caldanix-test", PriteTra.Update.Client.Configuration.MutexName());

            File.WriteAllBytes(Path.Combine(server.UpdateFolder, "CALDANIX_1.5.zip"), new byte[] { 1 });
            File.WriteAllBytes(Path.Combine(server.UpdateFolder, "CALDANIX_2.0.zip"), new byte[] { 1, 2, 3, 4, 5 });
            var updater = new UpdateUtilityTests.ProbeUpdater(new Version(1, 0));
            StatusReport report = updater.Manifest();
            Assert.Equal("CALDANIX_2.0.zip", report.UpdateId);
            Assert.Equal(5, report.UpdateSize);
            Assert.Equal(new byte[] { 3, 4, 5 }, updater.Chunk(2, 3));
            Assert.True(updater.VerifyPackage(report));
            Assert.False(updater.VerifyPackage(new StatusReport("CALDANIX_1.5.zip", 1)));
            Assert.Null(new UpdateUtilityTests.ProbeUpdater(new Version(2, 0)).Manifest());
        }
    }
}
