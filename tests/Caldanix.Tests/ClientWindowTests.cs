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
    /// The client's windows behind the modules' commands, opened as their commands open them for a
    /// record of the running server: a record editor found by its data name, a panel that a module
    /// opens by class code. Each shows the record's fields, keeps the record's rules and saves
    /// through the server.
    /// </summary>
    public class ClientWindowTests : IClassFixture<RunningServer>
    {
        readonly RunningServer server;

        public ClientWindowTests(RunningServer server)
        {
            this.server = server;
        }

        DataContext Connect()
        {
            server.Connect();
            var context = new DataContext((IDataProvider)Activator.GetObject(typeof(VCLib.Server.RemoteService), server.Url("VCLib.rem")));
            DataContext.Current = context;
            // The client's schema starter registers the record classes, as the module catalog initialises it.
            new client::FIES.Client.SchemaClientStarter().Initialize(null, new System.Collections.Hashtable());
            return context;
        }

        [Fact]
        public void TheEditorOfARecordIsFoundByItsDataNameRefusesABrokenRuleAndSaves()
        {
            DataContext context = Connect();
            EntityRecord holiday = context.Create("FIES.WORKER_HOLIDAY", true);
            holiday.SetFieldValue(new Schema.FieldDescriptor("BeginDate"), new DateTime(2026, 3, 1));
            holiday.SetFieldValue(new Schema.FieldDescriptor("EndDate"), new DateTime(2026, 3, 10));
            context.Save(holiday);
            EntityRecord stored = context.Find("FIES.WORKER_HOLIDAY", holiday.PrimaryKey);

            var messages = new List<string>();
            using (var form = VCLib.Client.VCLibDataForm.CreateFor(stored))
            using (var closer = CloseMessageBoxes(messages))
            {
                Assert.IsType<client::FIES.Client.WorkerHolidayForm>(form);
                form.Show();
                Application.DoEvents();
                var begin = (PriteTra.UI.VCLibDateBox)form.Controls.Find("BeginDateFIESDateBox3", true).Single();
                var end = (PriteTra.UI.VCLibDateBox)form.Controls.Find("EndDateFIESDateBox3", true).Single();
                Assert.Equal(new DateTime(2026, 3, 10), end.Date);

                // A holiday that begins after its end is refused: the form stays, the row keeps its dates.
                begin.Date = new DateTime(2026, 3, 20);
                form.FormClosingAction(true);
                Assert.NotEqual(DialogResult.OK, form.DialogResult);
                Assert.Single(messages);
                Assert.Contains("Отпуск должен начинаться до окончания", form.Record.CheckRules(null).ToString());
                Assert.Equal(new DateTime(2026, 3, 1), server.Rows("SELECT \"BeginDate\" FROM \"FIES\".\"WORKER_HOLIDAY\" WHERE \"WorkerHolidayID\" = '" + holiday.PrimaryKey + "'")[0][0]);

                end.Date = new DateTime(2026, 3, 31);
                form.FormClosingAction(true);
                Assert.Equal(DialogResult.OK, form.DialogResult);
            }
            object[] row = server.Rows("SELECT \"BeginDate\", \"EndDate\" FROM \"FIES\".\"WORKER_HOLIDAY\" WHERE \"WorkerHolidayID\" = '" + holiday.PrimaryKey + "'")[0];
            Assert.Equal(new object[] { new DateTime(2026, 3, 20), new DateTime(2026, 3, 31) }, row);
        }

        [Fact]
        public void AKindWithoutAnEditorOfItsOwnOpensInTheEditorOfTheDataObjectItDerivesFrom()
        {
            DataContext context = Connect();
            EntityRecord member = context.Create("FIES.MEETING_MEMBER", true);
            member.SetFieldValue(new Schema.FieldDescriptor("LastName"), "Петрова");
            context.Save(member);
            EntityRecord protocol = context.Create("FIES.MEETING_PROTOCOL_ON_MO", false);
            protocol.SetFieldValue(new Schema.FieldDescriptor("Number"), 7);
            context.Save(protocol);
            EntityRecord link = context.Create("FIES.PROTOCOL_MEMBER", true);
            link.SetFieldValue(new Schema.FieldDescriptor("MeetingProtocol"), protocol);
            link.SetFieldValue(new Schema.FieldDescriptor("MeetingMember"), member);
            context.Save(link);
            EntityRecord stored = context.Find("FIES.MEETING_PROTOCOL_ON_MO", protocol.PrimaryKey);

            using (var form = VCLib.Client.VCLibDataForm.CreateFor(stored))
            {
                Assert.IsType<client::FIES.Client.BaseMeetingProtocolForm>(form);
                form.Show();
                Application.DoEvents();
                var members = (ListView)form.Controls.Find("ProtocolMembersDbcListView2", true).Single();
                Assert.Single(members.Items);
                var number = (TextBox)form.Controls.Find("NumberDbcTextBox", true).Single();
                Assert.Equal("7", number.Text);
                number.Text = "8";
                form.FormClosingAction(true);
                Assert.Equal(DialogResult.OK, form.DialogResult);
            }
            Assert.Equal(8, server.Rows("SELECT \"Number\" FROM \"FIES\".\"MEETING_PROTOCOL\" WHERE \"MeetingProtocolID\" = @p0", protocol.PrimaryKey)[0][0]);
        }

        [Fact]
        public void ANewMeetingProtocolOfEachKindTakesItsDefaultsOnTheClientOpensInItsEditorAndSaves()
        {
            DataContext context = Connect();
            object shipped = server.Rows("SELECT \"ProtocolValueSource\" FROM \"FIES\".\"PROGRAM_SETTINGS\"").Single()[0];
            foreach (string kind in new[] { "FIES.MEETING_PROTOCOL", "FIES.MEETING_PROTOCOL_ON_MO", "FIES.MEETING_PROTOCOL_ON_REQUEST" })
            {
                // The defaults read the program settings' record, shipped by the server's start, through the holder the schema starter registered.
                EntityRecord protocol = context.Create(kind, true);
                using (var form = VCLib.Client.VCLibDataForm.CreateFor(protocol))
                {
                    Assert.IsType<client::FIES.Client.BaseMeetingProtocolForm>(form);
                    form.Show();
                    Application.DoEvents();
                    Assert.NotEqual("", ((TextBox)form.Controls.Find("NumberDbcTextBox", true).Single()).Text);
                    form.FormClosingAction(true);
                    Assert.Equal(DialogResult.OK, form.DialogResult);
                }
                object[] row = server.Rows("SELECT \"Number\", \"ProtocolNumber\", \"ProtocolValueSource\" FROM \"FIES\".\"MEETING_PROTOCOL\" WHERE \"MeetingProtocolID\" = @p0", protocol.PrimaryKey)[0];
                Assert.Equal(Convert.ToString(row[0]), row[1]);
                Assert.Equal(shipped, row[2]);
            }
        }

        [Fact]
        public void ThePanelOfAClassCodeOpensForARecordOfTheServerRefusesABrokenRuleAndSaves()
        {
            DataContext context = Connect();
            EntityRecord key = context.Create(512, true);
            key.SetFieldValue(new Schema.FieldDescriptor("Name"), "first");
            context.Save(key);
            var stored = (NodeInterop.AccountState)context.Find("VCLib.PATH_KEYS", key.PrimaryKey);
            Assert.Equal(512, stored.EntityClass.Code);

            // The dictionaries module opens the window of the record's class code, bound to the record.
            var module = (ClientModuleBase)Activator.CreateInstance(Type.GetType("FIES.Client.DictionariesClientModule, Fies.Client", true), true);
            var command = new CommandEventArgs("ViewEntityDetail", stored);
            object window = null;
            command.Observers += (sender, answer) => window = answer.Context;
            module.ExecuteCommand(command, Contexts.CommandContext.Default);
            Assert.False(command.ContinueProcessing);
            var panel = Assert.IsType<client::PathSettingsDialogs.PathEntryPanel>(window);

            using (var host = new Form())
            {
                panel.Dock = DockStyle.Fill;
                host.Controls.Add(panel);
                host.Show();
                Application.DoEvents();
                var name = (TextBox)panel.Controls.Find("Name", true).Single();
                Assert.Equal("first", name.Text);

                // The name is required: an empty one is refused and the row keeps its name.
                name.Text = "";
                Assert.False(panel.SaveChanges());
                Assert.Equal("first", server.Rows("SELECT \"Name\" FROM \"VCLib\".\"PATH_KEYS\" WHERE \"PathKeysID\" = '" + key.PrimaryKey + "'")[0][0]);

                name.Text = "second";
                Assert.True(panel.SaveChanges());
            }
            Assert.Equal("second", server.Rows("SELECT \"Name\" FROM \"VCLib\".\"PATH_KEYS\" WHERE \"PathKeysID\" = '" + key.PrimaryKey + "'")[0][0]);
        }

        /// <summary>Closes each message box the window shows, keeping its text.</summary>
        static IDisposable CloseMessageBoxes(List<string> messages)
        {
            var timer = new Timer { Interval = 100 };
            timer.Tick += (sender, e) =>
            {
                foreach (Form box in Application.OpenForms.Cast<Form>().Where(f => f.GetType().Name.Contains("MessageBox")).ToList())
                {
                    messages.Add(string.Join(" ", box.Controls.Cast<Control>().Select(c => c.Text)) + " " + box.Text);
                    box.Close();
                }
            };
            timer.Start();
            return timer;
        }
    }
}
