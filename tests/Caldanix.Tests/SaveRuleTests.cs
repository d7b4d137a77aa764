using System;
using System.IO;
using System.Xml;
using DataAccess;
using EntityFactories;
using Npgsql;
using VCLib.Common;
using Xunit;

namespace Caldanix.Tests
{
    /// <summary>
    /// The save rules of the FIES records (AddressHelper), run by the server as the records are
    /// saved over remoting; the rows are read back from PostgreSQL.
    /// </summary>
    public class SaveRuleTests : IClassFixture<RunningServer>
    {
        readonly RunningServer server;
        readonly DataContext context;

        public SaveRuleTests(RunningServer server)
        {
            this.server = server;
            server.Connect();
            // The records are made of the FIES record classes, as the client makes them.
            FiesTypeRegistration.FiesTypeRegistry.RegisterEntityTypes(AppContext.GetInstance());
            context = new DataContext((IDataProvider)Activator.GetObject(typeof(VCLib.Server.RemoteService), server.Url("VCLib.rem")));
        }

        EntityRecord New(string dataName, params object[] columnsAndValues)
        {
            EntityRecord record = context.Create(dataName, true);
            for (int i = 0; i < columnsAndValues.Length; i += 2)
                record.SetFieldValue(new Schema.FieldDescriptor((string)columnsAndValues[i]), columnsAndValues[i + 1]);
            return record;
        }

        EntityRecord Saved(string dataName, params object[] columnsAndValues)
        {
            EntityRecord record = New(dataName, columnsAndValues);
            context.Save(record);
            return record;
        }

        /// <summary>One value from the server's database.</summary>
        object Scalar(string sql, params object[] values)
        {
            var config = new XmlDocument();
            config.Load(Path.Combine(server.Folder, "ServerApp.exe.config"));
            string connectionString = ((XmlElement)config.SelectSingleNode("//connectionStrings/add[@name='FIES']")).GetAttribute("connectionString");
            using (var connection = new NpgsqlConnection(connectionString))
            using (var command = new NpgsqlCommand(sql, connection))
            {
                connection.Open();
                for (int i = 0; i < values.Length; i++)
                    command.Parameters.AddWithValue("p" + i, values[i]);
                return command.ExecuteScalar();
            }
        }

        [Fact]
        public void SectionsOfKindZeroGetAllVisibilityFlags()
        {
            EntityRecord kindZero = Saved("FIES.PLAN_SECTION", "Name", "A", "SectionDependType", 0, "VisibilityFlags", 1);
            EntityRecord kindOne = Saved("FIES.PLAN_SECTION", "Name", "B", "SectionDependType", 1, "VisibilityFlags", 1);
            Assert.Equal(15, Scalar("select \"VisibilityFlags\" from \"FIES\".\"PLAN_SECTION\" where \"PlanSectionID\" = @p0", kindZero.PrimaryKey));
            Assert.Equal(1, Scalar("select \"VisibilityFlags\" from \"FIES\".\"PLAN_SECTION\" where \"PlanSectionID\" = @p0", kindOne.PrimaryKey));
        }

        [Fact]
        public void ADepartmentWithChangesGetsItsEditTime()
        {
            EntityRecord department = Saved("FIES.MO_DEPARTMENT", "Name", "Ward");
            var edited = (DateTime)Scalar("select \"EditDate\" from \"FIES\".\"MO_DEPARTMENT\" where \"MoDepartmentID\" = @p0", department.PrimaryKey);
            Assert.InRange(edited, DateTime.Now.AddMinutes(-1), DateTime.Now.AddMinutes(1));
        }

        [Fact]
        public void APastDictionaryRecordEndsToday()
        {
            EntityRecord past = Saved("FIES.KOSGU", "Code", "211", "DateEnd", DateTime.Today.AddDays(-3));
            Assert.Equal(DateTime.Today, Scalar("select \"DateEnd\" from \"FIES\".\"KOSGU\" where \"DictionaryBaseID\" = @p0", past.PrimaryKey));
        }

        [Fact]
        public void ANewPlanItemTakesTheCodeOfItsPlansOrganization()
        {
            EntityRecord mo = Saved("FIES.MO", "MoCode", "460001");
            EntityRecord plan = Saved("FIES.PLAN", "Mo", mo);
            EntityRecord item = Saved("FIES.PLAN_ITEM", "Plan", plan);
            Assert.Equal("460001", Scalar("select \"Mo\" from \"FIES\".\"PLAN_ITEM\" where \"PlanItemID\" = @p0", item.PrimaryKey));
        }
    }
}
