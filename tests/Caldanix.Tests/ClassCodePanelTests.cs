extern alias client;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using DataAccess;
using EntityFactories;
using Xunit;

namespace Caldanix.Tests
{
    /// <summary>
    /// The panels the dictionaries module opens by the class code of a record of the running
    /// server: each shows the record's columns and saves a changed one through the server.
    /// </summary>
    public class ClassCodePanelTests : IClassFixture<RunningServer>
    {
        readonly RunningServer server;

        public ClassCodePanelTests(RunningServer server)
        {
            this.server = server;
        }

        [Fact]
        public void ThePanelOfEachClassCodeOpensForAStoredRecordAndSavesAChangedColumn()
        {
            DataContext context;
            ClientModuleBase module = Dictionaries(out context);
            new client::FIES.Client.SchemaClientStarter().Initialize(null, new System.Collections.Hashtable());

            // Class code, data name, the column changed, the box bound to it, the panel's class.
            var panels = new[]
            {
                new { Code = 502, Table = "EXCHANGE", Column = "ExchangeCode", Box = "tBoxExchangeCode", Panel = typeof(client::App.Forms3.MainForm) },
            };
            foreach (var p in panels)
            {
                EntityRecord record = context.Create(p.Code, true);
                record.SetFieldValue(new Schema.FieldDescriptor(p.Column), "first");
                context.Save(record);
                var stored = (NodeInterop.AccountState)context.Find("VCLib." + p.Table, record.PrimaryKey);
                Assert.Equal(p.Code, stored.EntityClass.Code);

                object window = ViewEntityDetail(module, stored);
                Assert.IsType(p.Panel, window);
                var panel = (App.Bindings.BindingBase)window;

                using (var host = new Form())
                {
                    panel.Dock = DockStyle.Fill;
                    host.Controls.Add(panel);
                    host.Show();
                    Application.DoEvents();
                    var box = (TextBox)panel.Controls.Find(p.Box, true).Single();
                    Assert.Equal("first", box.Text);
                    box.Text = "second";
                    Assert.True(panel.SaveChanges());
                }
                Assert.Equal("second", Value("SELECT \"" + p.Column + "\" FROM \"VCLib\".\"" + p.Table + "\" WHERE \"" + p.Table.Substring(0, 1) + p.Table.Substring(1).ToLowerInvariant() + "ID\" = '" + record.PrimaryKey + "'"));
            }
        }

        [Fact]
        public void TheLookupBoxesOfClassCode502BoundToTextColumnsShowAndSaveTheirText()
        {
            DataContext context;
            ClientModuleBase module = Dictionaries(out context);
            EntityRecord record = context.Saved("VCLib.EXCHANGE", true, "Description", "first exchange", "WebUrl", "http://127.0.0.1/first");
            var panel = Assert.IsType<client::App.Forms3.MainForm>(ViewEntityDetail(module, context.Find("VCLib.EXCHANGE", record.PrimaryKey)));

            using (var host = new Form())
            {
                panel.Dock = DockStyle.Fill;
                host.Controls.Add(panel);
                host.Show();
                Application.DoEvents();
                var description = (MonthEditor)panel.Controls.Find("tBoxDescription", true).Single();
                var url = (MonthEditor)panel.Controls.Find("tBoxUrl", true).Single();
                Assert.Equal("first exchange", description.GetText());
                Assert.Equal("http://127.0.0.1/first", url.GetText());
                // Typed text is the columns' new value: it is no record to be found, and the panel saves it.
                ((App.Hosting.IHostEditor)description).EditControl.Text = "second exchange";
                ((App.Hosting.IHostEditor)url).EditControl.Text = "http://127.0.0.1/second";
                Assert.True(panel.SaveChanges());
            }
            Assert.Equal(new object[] { "second exchange", "http://127.0.0.1/second" },
                server.Rows("SELECT \"Description\", \"WebUrl\" FROM \"VCLib\".\"EXCHANGE\" WHERE \"ExchangeID\" = @p0", record.PrimaryKey)[0]);
        }

        [Fact]
        public void ThePanelsOfClassCodes510And511StopAtTheHiddenStringsOfTheirDesignerHalves()
        {
            DataContext context;
            ClientModuleBase module = Dictionaries(out context);
            foreach (var p in new[] { new { Table = "THREE_PANEL_EVENTS", Panel = "Panels.Three.ThreeFieldPanel.InitializeComponent" }, new { Table = "FIVE_PANEL_EVENTS", Panel = "Panels.Five.FiveFieldPanel.InitializeComponent" } })
            {
                EntityRecord record = context.Saved("VCLib." + p.Table, true);
                // The record read from the server is one the module takes by its class code; the panel's own designer half needs a hidden string.
                Exception stop = Assert.ThrowsAny<Exception>(() => ViewEntityDetail(module, context.Find("VCLib." + p.Table, record.PrimaryKey)));
                Assert.Contains("Fies.Client_HiddenStrings", stop.ToString());
                Assert.Contains(p.Panel, stop.StackTrace);
            }
        }

        [Fact]
        public void TheConfigDialogOfLpuClassCode521ShowsAStoredRecordAndSavesItsChangedValues()
        {
            DataContext context;
            Dictionaries(out context);
            EntityRecord record = context.Saved("VCLib.MARKET_DATA_CONFIG", true, "InstanceId", "http://127.0.0.1/first", "MaxSend", 20240105, "MaxTimeSpanMs", 20240301);
            var owner = (NodeInterop.AccountState)context.Find("VCLib.MARKET_DATA_CONFIG", record.PrimaryKey);
            Assert.Equal(521, owner.ClassInfo.GetId());
            // The Lpu module compares its command id with a hidden string before its switch by class code.
            var lpu = (ClientModuleBase)Activator.CreateInstance(Type.GetType("CALDANIX.Client.LpuClientModule, Fies.Client", true), true);
            Exception stop = Assert.ThrowsAny<Exception>(() => ViewEntityDetail(lpu, owner));
            Assert.Contains("Fies.Client_HiddenStrings", stop.ToString());
            Assert.Contains("LpuClientModule.ExecuteCommand", stop.StackTrace);

            // Past it, class 521's case: a new dialog attached to the record.
            IActionHandler print = new client::App.Dialogs.ConfigDialog();
            print.Attach(owner);
            var dialog = (client::App.Dialogs.ConfigDialog)print;
            using (var host = new Form())
            {
                host.Controls.Add(dialog);
                host.Show();
                Application.DoEvents();
                var instance = dialog.Controls.OfType<DropTextBox>().Single();
                var dates = dialog.Controls.OfType<DatePicker>().ToArray();
                Assert.Equal("http://127.0.0.1/first", instance.Text);
                Assert.Equal(new[] { new DateTime(2024, 1, 5), new DateTime(2024, 3, 1) }, dates.Select(d => d.Value.Date));
                instance.Text = "http://127.0.0.1/second";
                dates[0].Value = new DateTime(2024, 2, 7);
                Assert.True(dialog.SaveChanges());
            }
            Assert.Equal(new object[] { "http://127.0.0.1/second", 20240207, 20240301 },
                server.Rows("SELECT \"InstanceId\", \"MaxSend\", \"MaxTimeSpanMs\" FROM \"VCLib\".\"MARKET_DATA_CONFIG\" WHERE \"MarketDataConfigID\" = @p0", record.PrimaryKey)[0]);
        }

        /// <summary>The client's dictionaries module, connected to the running server, whose records the context reads.</summary>
        ClientModuleBase Dictionaries(out DataContext context)
        {
            server.Connect();
            context = new DataContext((IDataProvider)Activator.GetObject(typeof(VCLib.Server.RemoteService), server.Url("VCLib.rem")));
            DataContext.Current = context;
            return (ClientModuleBase)Activator.CreateInstance(Type.GetType("FIES.Client.DictionariesClientModule, Fies.Client", true), true);
        }

        /// <summary>The window the module opens for the record by its class code.</summary>
        static object ViewEntityDetail(ClientModuleBase module, EntityRecord record)
        {
            var command = new CommandEventArgs("ViewEntityDetail", record);
            object window = null;
            command.Observers += (sender, answer) => window = answer.Context;
            module.ExecuteCommand(command, Contexts.CommandContext.Default);
            return window;
        }

        object Value(string sql)
        {
            List<object[]> rows = server.Rows(sql);
            return rows.Count == 0 ? null : rows[0][0];
        }
    }
}
