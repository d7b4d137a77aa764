using System;
using System.Collections.Generic;
using System.Linq;
using System.Xml.Linq;
using DataAccess;
using EntityFactories;
using VCLib.Common;
using Xunit;

namespace Caldanix.Tests
{
    /// <summary>
    /// The dashboard graph reports and the LPU settings refresh on the running server: the
    /// processes sent over remoting, the records saved through it.
    /// </summary>
    public class GraphReportTests : IClassFixture<RunningServer>
    {
        readonly RunningServer server;
        readonly DataContext context;

        public GraphReportTests(RunningServer server)
        {
            this.server = server;
            server.Connect();
            context = new DataContext((IDataProvider)Activator.GetObject(typeof(VCLib.Server.RemoteService), server.Url("VCLib.rem")));
        }

        EntityRecord Save(string dataName, params object[] columnsAndValues)
        {
            return context.Saved(dataName, false, columnsAndValues);
        }

        EntityRecord Report(string name, string query, EntityRecord group)
        {
            EntityRecord report = Save("FIES.DASHBOARD_GRAPH_REPORT", "Name", name, "GraphDataName", name, "ValueLexem", query);
            Save("FIES.DASHBOARD_GRAPH_REPORT_USERS_GROUP_LINK", "DashboardGraphReport", report, "UsersGroup", group);
            return report;
        }

        [Fact]
        public void UserGraphicReportsAreThoseOfTheUsersAccessLevel()
        {
            EntityRecord planners = Save("VCLib.BASE_USERS_GROUPS", "Name", "Planners");
            EntityRecord auditors = Save("VCLib.BASE_USERS_GROUPS", "Name", "Auditors");
            EntityRecord planner = Save("VCLib.BASE_USERS", "Login", "planner", "UsersGroup", planners);
            EntityRecord auditor = Save("VCLib.BASE_USERS", "Login", "auditor", "UsersGroup", auditors);
            EntityRecord plan = Report("Plan", "'<GraphDataRoot/>'", planners);
            EntityRecord audit = Report("Audit", "'<GraphDataRoot/>'", auditors);

            try
            {
                SessionProvider.Instance.CurrentUser = planner;
                var process = new Process("GetUserGraphicReports");
                ProcessOutput output = process.Run();
                Assert.Equal(new[] { "Plan" }, ((IEnumerable<EntityRecord>)output[process]).Select(r => r.GetFieldValue(new Schema.FieldDescriptor("Name"))));
                Assert.Contains((Guid)audit.PrimaryKey, (List<Guid>)output["reportsToExlude"]);
                Assert.DoesNotContain((Guid)plan.PrimaryKey, (List<Guid>)output["reportsToExlude"]);

                SessionProvider.Instance.CurrentUser = auditor;
                output = process.Run();
                Assert.DoesNotContain((Guid)plan.PrimaryKey, ((IEnumerable<EntityRecord>)output[process]).Select(r => (Guid)r.PrimaryKey));
                Assert.Contains((Guid)plan.PrimaryKey, (List<Guid>)output["reportsToExlude"]);
            }
            finally
            {
                SessionProvider.Instance.CurrentUser = null;
            }
        }

        [Fact]
        public void GraphReportDataRunsTheStoredQueryWithItsParameters()
        {
            EntityRecord everyone = Save("VCLib.BASE_USERS_GROUPS", "Name", "Everyone");
            EntityRecord others = Save("VCLib.BASE_USERS_GROUPS", "Name", "Others");
            EntityRecord reader = Save("VCLib.BASE_USERS", "Login", "reader", "UsersGroup", everyone);
            EntityRecord outsider = Save("VCLib.BASE_USERS", "Login", "outsider", "UsersGroup", others);
            EntityRecord report = Report("Totals", "@Rows", everyone);
            Save("FIES.DASHBOARD_GRAPH_TABLE_COLUMN", "Name", "Sum", "PositionIndex", 2, "DashboardGraphReport", report);
            Save("FIES.DASHBOARD_GRAPH_TABLE_COLUMN", "Name", "Month", "PositionIndex", 1, "DashboardGraphReport", report);

            try
            {
                SessionProvider.Instance.CurrentUser = reader;
                var refused = new Process("GetGraphReportData", report.PrimaryKey.ToString());
                Assert.Contains("You should specify required parameters for this graph", Assert.ThrowsAny<Exception>(() => refused.Run()).Message);

                var process = new Process("GetGraphReportData", report.PrimaryKey.ToString());
                process.SetParameterValue("parameters", new Dictionary<string, object> { { "Rows", "<GraphDataRoot><Row>5</Row></GraphDataRoot>" } });
                // The query is read over the program settings' record that the server ships.
                XElement graph = XDocument.Parse((string)process.Run()[process]).Root;
                Assert.Equal("Month,Sum", graph.Element("TableColumns").Value);
                Assert.Equal("5", graph.Element("GraphDataRoot").Element("Row").Value);

                // A user of another group gets no data of the report.
                SessionProvider.Instance.CurrentUser = outsider;
                Assert.Contains("not allowed", Assert.ThrowsAny<Exception>(() => process.Run()).Message);
            }
            finally
            {
                SessionProvider.Instance.CurrentUser = null;
            }
        }

        [Fact]
        public void AnEhrProviderSavedOnTheServerGoesThroughTheLpuSettingsRefresh()
        {
            // The reference book versions are the EHR providers: their class and metadata are the server assembly's.
            EhrServices.ServiceRegistrar.Register(null);
            EntityRecord book = Save("EHR.EHR_RUS_REF_BOOKS", "Code", "F002", "CurrVersion", "1.1");
            EntityRecord stored = context.Find("EHR.EHR_RUS_REF_BOOKS", book.PrimaryKey);
            Assert.Equal("1.1", stored.GetFieldValue(new Schema.FieldDescriptor("CurrVersion")));
        }
    }

    /// <summary>
    /// The LPU settings refresh in the server core of this process, where the LPU settings holder
    /// can be looked at: the FIES and EHR components registered as the server registers them.
    /// </summary>
    public class LpuSettingsRefreshTests : IClassFixture<FiesDatabase>, IDisposable
    {
        readonly VCLib.Server.ServerStarter starter = new VCLib.Server.ServerStarter(true);
        readonly DataContext context;

        public LpuSettingsRefreshTests(FiesDatabase database)
        {
            DatabaseAccess.ConnectionString = database.Provider.ConnectionString;
            // The EHR tables come from the metadata of the server assembly.
            EhrServices.ServiceRegistrar.Register(starter.ProcessManager);
            database.Provider.CreateMissingTables();
            context = DataContext.Current;
            new FIES.Server.PcStarter(starter).RegisterComponents();
            Process.Runner = starter.ProcessManager;
            starter.ProcessManager.Start();
        }

        public void Dispose()
        {
            starter.Stop();
        }

        Process Save(string dataName, string column, object value)
        {
            EntityRecord record = context.Create(dataName, false);
            record.SetFieldValue(new Schema.FieldDescriptor(column), value);
            var process = new Process("Save", record);
            process.Run();
            return process;
        }

        [Fact]
        public void SavingAnEhrProviderRefreshesTheLpuSettingsHolderOncePerHeadProcess()
        {
            var holder = (App.Settings.ProgramSettingsHolder)starter.ProcessManager.GetComponent(new LookupKey("FIES", "ProgramSettingsHolder"));
            Assert.False(holder.CurrentSettings.IsMeeting().IsTrue());
            context.ChangedSettings("IsMeeting", true);
            Assert.Null(Save("FIES.COUNTRY", "Name", "Elsewhere").GetParameterValue("Refreshed"));
            Assert.False(holder.CurrentSettings.IsMeeting().IsTrue());

            Process save = Save("EHR.EHR_RUS_REF_BOOKS", "Code", "F003");
            Assert.Equal(true, save.GetParameterValue("Refreshed"));
            Assert.True(holder.CurrentSettings.IsMeeting().IsTrue());
        }
    }
}
