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
    /// (data object 540) of the running server: it shows the plan's name, keeps the plan's rules and
    /// saves through the server.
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

                // A plan has a name: an empty one is refused and the row keeps its name.
                name.Text = "";
                Assert.False(grid.SaveChanges());
                Assert.Equal("first", server.Rows("SELECT \"Name\" FROM \"VCLib\".\"PLAN_GRID\" WHERE \"PlanGridID\" = @p0", plan.PrimaryKey)[0][0]);

                name.Text = "second";
                Assert.True(grid.SaveChanges());
            }
            Assert.Equal("second", server.Rows("SELECT \"Name\" FROM \"VCLib\".\"PLAN_GRID\" WHERE \"PlanGridID\" = @p0", plan.PrimaryKey)[0][0]);
        }
    }
}
