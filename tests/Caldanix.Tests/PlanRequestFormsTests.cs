extern alias client;
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using System.Xml;
using DataAccess;
using EntityFactories;
using Npgsql;
using Xunit;
using PlanForms = client::FIES.Client.PlanForms;

namespace Caldanix.Tests
{
    /// <summary>
    /// The plan period windows of the client for records of the running server: the external plan
    /// sums, the organisations' parameters and the copy of a plan request.
    /// </summary>
    public class PlanRequestFormsTests : IClassFixture<RunningServer>
    {
        readonly RunningServer server;
        readonly DataContext context;

        public PlanRequestFormsTests(RunningServer server)
        {
            this.server = server;
            server.Connect();
            FiesTypeRegistration.FiesTypeRegistry.RegisterEntityTypes(AppContext.GetInstance());
            System.Reflection.Assembly.Load(typeof(PlanForms.BasePlanRequestForm).Assembly.GetName());
            context = new DataContext((IDataProvider)Activator.GetObject(typeof(VCLib.Server.RemoteService), server.Url("VCLib.rem")));
        }

        [Fact]
        public void APeriodsExternalSumsShowAMonthColumnPerParameterGroupOfTheChosenProtocolAndAreStoredBySave()
        {
            EntityRecord period = Record("FIES.PLAN_PERIOD", "Year", 2047);
            EntityRecord protocol = Record("FIES.PROTOCOL", "Number", "12-П");
            EntityRecord group = Record("FIES.PARAMETER_GROUP", "Name", "Взрослые", "ParametrOrder", 1);
            EntityRecord mo = Record("FIES.MO", "NAM_MOP", "Поликлиника 13");
            EntityRecord sum = Record("FIES.EXTERNAL_PLAN_SUM", "Mo", mo, "PlanPeriod", period, "Protocol", protocol, "Type", 1);
            Record("FIES.EXTERNAL_PLAN_SUM", "Mo", Record("FIES.MO", "NAM_MOP", "Поликлиника 14"), "PlanPeriod", period, "Type", 1);
            EntityRecord value = Record("FIES.EXTERNAL_PLAN_SUM_VALUE", "ExternalPlanSum", sum, "ParameterGroup", group, "March", 40m);
            string march = "E_" + group.PrimaryKey.ToString().Replace("-", string.Empty) + "_March";

            using (var form = new PlanForms.ExternalPlanSumForm())
            {
                form.Show();
                Application.DoEvents();
                Find<PriteTra.UI.LinkBox>(form, "periodLinkBox").Value = period;
                Find<Button>(form, "showAllBtn").PerformClick();
                Assert.Equal(2, form.Rows.Count);
                Find<PriteTra.UI.LinkBox>(form, "protocollinkBox").Value = protocol;
                Find<Button>(form, "showAllBtn").PerformClick();
                object row = form.Rows.Single();
                Assert.Equal(40m, row.GetType().GetProperty(march).GetValue(row));

                row.GetType().GetProperty(march).SetValue(row, 45m);
                Find<ToolStrip>(form, "toolbar").Items["СохранитьCommand"].PerformClick();
            }

            Assert.Equal(45m, Rows("SELECT \"March\" FROM \"FIES\".\"EXTERNAL_PLAN_SUM_VALUE\" WHERE \"MonthValuesID\" = '" + value.PrimaryKey + "'").Single()[0]);
        }

        static T Find<T>(Control parent, string name) where T : Control
        {
            return parent.Controls.Find(name, true).OfType<T>().Single();
        }

        EntityRecord Record(string dataName, params object[] fieldsAndValues)
        {
            EntityRecord record = context.Create(dataName, false);
            for (int i = 0; i < fieldsAndValues.Length; i += 2)
                record.SetFieldValue(new Schema.FieldDescriptor((string)fieldsAndValues[i]), fieldsAndValues[i + 1]);
            context.Save(record);
            return record;
        }

        List<object[]> Rows(string sql)
        {
            var config = new XmlDocument();
            config.Load(Path.Combine(server.Folder, "ServerApp.exe.config"));
            string connection = ((XmlElement)config.SelectSingleNode("//connectionStrings/add[@name='FIES']")).GetAttribute("connectionString");
            var rows = new List<object[]>();
            using (var db = new NpgsqlConnection(connection))
            {
                db.Open();
                using (var command = new NpgsqlCommand(sql, db))
                using (var reader = command.ExecuteReader())
                    while (reader.Read())
                    {
                        var row = new object[reader.FieldCount];
                        reader.GetValues(row);
                        rows.Add(row);
                    }
            }
            return rows;
        }
    }
}
