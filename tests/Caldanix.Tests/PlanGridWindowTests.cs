extern alias client;
using System;
using System.Linq;
using System.Windows.Forms;
using DataAccess;
using EntityFactories;
using Xunit;

namespace Caldanix.Tests
{
    /// <summary>
    /// The plan grid (PlanEditor.PlanGridForm) as the Lpu module's view command opens it for a plan
    /// (data object 540) of the running server: it shows the plan's name and a row for each item with
    /// its values by parameter, keeps the plan's rules and saves the plan with its items' values
    /// through the server.
    /// </summary>
    public class PlanGridWindowTests : IClassFixture<RunningServer>
    {
        readonly RunningServer server;

        public PlanGridWindowTests(RunningServer server)
        {
            this.server = server;
        }

        [Fact]
        public void ThePlanGridOpensForAPlanOfTheServerRefusesABrokenRuleAndSaves()
        {
            server.Connect();
            var context = new DataContext((IDataProvider)Activator.GetObject(typeof(VCLib.Server.RemoteService), server.Url("VCLib.rem")));
            DataContext.Current = context;
            new client::FIES.Client.SchemaClientStarter().Initialize(null, new System.Collections.Hashtable());
            EntityRecord plan = context.Create(540, true);
            plan.SetFieldValue(new Schema.FieldDescriptor("Name"), "first");
            context.Save(plan);
            EntityRecord parameter = context.Create("Group", true);
            parameter.SetFieldValue(new Schema.FieldDescriptor("Name"), "beds");
            parameter.SetFieldValue(new Schema.FieldDescriptor("Order"), 1);
            context.Save(parameter);
            EntityRecord item = context.Create(541, true);
            item.SetFieldValue(new Schema.FieldDescriptor("PlanGrid"), plan);
            context.Save(item);
            EntityRecord value = context.Create("VCLib.PLAN_GRID_VALUE", true);
            value.SetFieldValue(new Schema.FieldDescriptor("Item"), item);
            value.SetFieldValue(new Schema.FieldDescriptor("Parameter"), parameter);
            value.SetFieldValue(new Schema.FieldDescriptor("Amount"), 10);
            context.Save(value);
            var owner = (NodeInterop.AccountState)context.Find("VCLib.PLAN_GRID", plan.PrimaryKey);
            Assert.IsType<ActionSource>(owner);

            // The module's command for a record of class 540 (any view but the monthly one): a new
            // plan grid attached to the record.
            IActionHandler print = new client::PlanEditor.PlanGridForm();
            print.Attach(owner);
            var grid = (client::PlanEditor.PlanGridForm)print;
            using (var host = new Form())
            {
                grid.Dock = DockStyle.Fill;
                host.Controls.Add(grid);
                host.Show();
                Application.DoEvents();
                var name = grid.Controls.Find("EditorLEA_Name", true).Single();
                Assert.Equal("first", name.Text);

                // The grid has a row for the item, its cell of the parameter the item's value.
                var rows = (System.Collections.IList)((DevExpress.XtraGrid.GridControl)grid.Controls.Find("gridSectionCEOG", true).Single()).DataSource;
                var row = (client::FIES.Client.CustomClasses.PlanItemProxy)Assert.Single(rows.Cast<object>());
                string cell = "Q_" + parameter.PrimaryKey.ToString().Replace("-", "");
                Assert.Equal("10", row.GetValue(cell).ToString());
                // The stand-in grid has no cell editors: the value goes in as an editor would put it, through the row.
                row.SetValue(cell, 25);

                // A plan has a name: an empty one is refused, the rows keep their values.
                name.Text = "";
                Assert.False(grid.SaveChanges());
                Assert.Equal("first", server.Rows("SELECT \"Name\" FROM \"VCLib\".\"PLAN_GRID\" WHERE \"PlanGridID\" = @p0", plan.PrimaryKey)[0][0]);
                Assert.Equal(10, server.Rows("SELECT \"Amount\" FROM \"VCLib\".\"PLAN_GRID_VALUE\" WHERE \"PlanGridValueID\" = @p0", value.PrimaryKey)[0][0]);

                name.Text = "second";
                Assert.True(grid.SaveChanges());
            }
            Assert.Equal("second", server.Rows("SELECT \"Name\" FROM \"VCLib\".\"PLAN_GRID\" WHERE \"PlanGridID\" = @p0", plan.PrimaryKey)[0][0]);
            Assert.Equal(25, server.Rows("SELECT \"Amount\" FROM \"VCLib\".\"PLAN_GRID_VALUE\" WHERE \"PlanGridValueID\" = @p0", value.PrimaryKey)[0][0]);
        }
    }
}
