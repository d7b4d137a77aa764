extern alias client;
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using System.Xml.Linq;
using DataAccess;
using EntityFactories;
using IxbeVel.ChatObjects;
using VCLib.Client;
using VCLib.Common;
using Xunit;

namespace Caldanix.Tests
{
    /// <summary>
    /// The chat, the records' xml export and the synced clock between clients and the running
    /// server: clients signed in through ClientContext, the processes sent over remoting.
    /// </summary>
    public class ChatTests : IClassFixture<RunningServer>
    {
        readonly RunningServer server;
        readonly DataContext context;

        public ChatTests(RunningServer server)
        {
            this.server = server;
            server.Connect();
            context = new DataContext((IDataProvider)Activator.GetObject(typeof(VCLib.Server.RemoteService), server.Url("VCLib.rem")));
        }

        EntityRecord Save(string dataName, params object[] columnsAndValues)
        {
            return context.Saved(dataName, false, columnsAndValues);
        }

        ClientContext SignIn(string login)
        {
            var client = new ClientContext();
            client.SetServerAddress("127.0.0.1", server.Port.ToString());
            client.Connect(login);
            return client;
        }

        /// <summary>Runs a packet of the chat process as the client's user.</summary>
        static object Chat(ClientContext client, string packet, object argument)
        {
            SessionProvider.Instance.CurrentUser = client.User;
            var process = new Process("ChatProcess", argument);
            process.SetParameterValue("PacketType", packet);
            return process.Run()[process];
        }

        [Fact]
        public void TwoClientsExchangeTextAndAFileWithHistoryAndReadStatus()
        {
            EntityRecord annaRecord = Save("VCLib.BASE_USERS", "Login", "anna", "Name", "Anna");
            EntityRecord borisRecord = Save("VCLib.BASE_USERS", "Login", "boris", "Name", "Boris");
            Save("IxbeVel.CHAT_PINNED_USER", "Users", annaRecord, "PinnedUser", borisRecord);
            ClientContext anna = SignIn("anna"), boris = SignIn("boris");
            try
            {
                var annaUser = (ChatUser)Chat(anna, "InitChatProcess", null);
                var borisUser = (ChatUser)Chat(boris, "InitChatProcess", null);
                Assert.Equal("Anna", annaUser.Name);
                ChatUser seen = ((List<ChatUser>)Chat(anna, "GetUsersProcess", null)).Single(u => u.UserID == borisUser.UserID);
                Assert.True(seen.IsOnline);
                // Anna pinned Boris: he comes first.
                Assert.Equal(DateTime.MaxValue, seen.LastMessageTime);

                Chat(anna, "SendMessageProcess", new ChatMessage { MessageID = Guid.NewGuid(), Text = "Hello", UserFrom = annaUser, UserTo = borisUser });
                Chat(anna, "SendMessageProcess", new ChatMessage { MessageID = Guid.NewGuid(), File = new ChatFile { Name = "plan.txt", Content = new byte[] { 1, 2, 3 } }, UserFrom = annaUser, UserTo = borisUser });
                // Boris may not send in Anna's name.
                Assert.ThrowsAny<Exception>(() => Chat(boris, "SendMessageProcess", new ChatMessage { MessageID = Guid.NewGuid(), Text = "Forged", UserFrom = annaUser, UserTo = borisUser }));

                ChatStatus news = ((List<ChatStatus>)Chat(boris, "GetNewMessagesInfoProcess", null)).Single();
                Assert.Equal(annaUser.UserID, news.UserID);
                Assert.Equal(new[] { "Hello", null }, news.NewMessages.Select(m => m.Text));
                Assert.Equal("plan.txt", news.NewMessages[1].File.Name);
                Assert.All(news.NewMessages, m => Assert.Equal("Received", m.Status.ToString()));

                ChatMessage hello = news.NewMessages[0];
                hello.Status = MessageStatus.Readed;
                Chat(boris, "MessageReadProcess", hello);

                var history = (List<ChatMessage>)Chat(anna, "GetMessagesProcess", new MessageQuery { UserID = borisUser.UserID, Count = 20, Page = 0 });
                // Newest first: the file (delivered), then the text (read).
                Assert.Equal(new[] { "plan.txt", null }, history.Select(m => m.File == null ? null : m.File.Name));
                Assert.Equal(new[] { "Received", "Readed" }, history.Select(m => m.Status.ToString()));
                // The read text is no longer new; the file is still unread.
                Assert.Equal("plan.txt", ((List<ChatStatus>)Chat(boris, "GetNewMessagesInfoProcess", null)).Single().NewMessages.Single().File.Name);
                Assert.Single((List<ChatMessage>)Chat(anna, "GetMessagesProcess", new MessageQuery { UserID = borisUser.UserID, Count = 1, Page = 1 }));
            }
            finally
            {
                SessionProvider.Instance.CurrentUser = null;
                anna.Disconnect();
                boris.Disconnect();
            }
        }

        [Fact]
        public void SaveToXmlCommandWritesTheChosenRecords()
        {
            EntityRecord first = Save("FIES.WORKER_HOLIDAY_TRANSFER", "HolidayDate", new DateTime(2026, 3, 9), "TransferDate", new DateTime(2026, 3, 5));
            EntityRecord second = Save("FIES.WORKER_HOLIDAY_TRANSFER", "HolidayDate", new DateTime(2026, 5, 11));
            Save("FIES.WORKER_HOLIDAY_TRANSFER", "HolidayDate", new DateTime(2026, 6, 12));
            string file = Path.Combine(TestSettings.NewTempDirectory(), "Exported.xml");

            var registry = new ModuleRegistry();
            Type moduleType = Type.GetType("EntityDataExport.XmlExportModule, Fies.Client", true);
            registry.AddClientModule(new ModuleDescriptor("IxbeVel", "EntityDataExportClientModule"), moduleType);
            registry.Attach((ClientModuleBase)Activator.CreateInstance(moduleType, true));
            ModuleRegistrar.Initialize(registry);
            // The save dialog is answered with the file's path.
            var timer = new Timer { Interval = 200 };
            timer.Tick += (sender, e) => AnswerSaveDialog(file);
            timer.Start();
            try
            {
                CommandItem command = ClientContext.TSServer.ToolCommands.Cast<CommandItem>().Single(c => c.Name == "Сохранить в xml");
                new Process(command.ProcessName, new List<EntityRecord> { first, second }).Run();
            }
            finally
            {
                timer.Dispose();
                ModuleRegistrar.Release(registry);
            }

            XElement root = XDocument.Load(file).Root;
            Assert.Equal("EntityDataLoad", root.Name.LocalName);
            Assert.Equal(new[] { first.PrimaryKey.ToString(), second.PrimaryKey.ToString() }.OrderBy(k => k),
                root.Elements("FIES.WORKER_HOLIDAY_TRANSFER").Select(e => (string)e.Attribute("WorkerHolidayTransferID")).OrderBy(k => k));
            XElement written = root.Elements().Single(e => (string)e.Attribute("WorkerHolidayTransferID") == first.PrimaryKey.ToString());
            Assert.Equal("20260309", (string)written.Attribute("HolidayDate"));
            Assert.Equal("20260305", (string)written.Attribute("TransferDate"));
            Assert.Null(root.Elements().Single(e => e != written).Attribute("TransferDate"));
        }

        [Fact]
        public void ExportWritesAKindWithItsBaseColumnsAndUsersByLogin()
        {
            EntityRecord anna = Save("VCLib.BASE_USERS", "Login", "anna.export", "Name", "Anna E.");
            EntityRecord boris = Save("VCLib.BASE_USERS", "Login", "boris.export", "Name", "Boris E.");
            EntityRecord text = Save("IxbeVel.CHAT_TEXT_MESSAGE", "UserFrom", anna, "UserTo", boris, "MessageText", "Hi", "MessageTime", new DateTime(2026, 4, 1, 10, 30, 0));

            var process = new Process("EntityDataExportProcess", new List<ItemReference> { text.KernelId });
            XElement written = XDocument.Load(new MemoryStream((byte[])process.Run()[process])).Root.Elements().Single();

            Assert.Equal("IxbeVel.CHAT_TEXT_MESSAGE", written.Name.LocalName);
            Assert.Equal("Hi", (string)written.Attribute("MessageText"));
            Assert.Equal("anna.export", (string)written.Attribute("UserFrom"));
            Assert.Equal("20260401", (string)written.Attribute("MessageTime"));
            Assert.Equal("boris.export", (string)written.Attribute("UserTo"));
            Assert.Null(written.Attribute("ChatGroup"));
        }

        static void AnswerSaveDialog(string file)
        {
            foreach (Form form in Application.OpenForms.Cast<Form>().ToList())
            {
                List<Control> controls = Descendants(form).ToList();
                // The file name box shows the name the command proposes.
                Control name = controls.OfType<ComboBox>().FirstOrDefault(c => c.Text == Path.GetFileName(file));
                Button save = controls.OfType<Button>().FirstOrDefault(b => b.Text.Replace("&", "") == "Save");
                if (name == null || save == null)
                    continue;
                name.Text = file;
                save.PerformClick();
            }
        }

        static IEnumerable<Control> Descendants(Control control)
        {
            foreach (Control child in control.Controls)
            {
                yield return child;
                foreach (Control inner in Descendants(child))
                    yield return inner;
            }
        }

        [Fact]
        public void SyncedClockKeepsTheServersTime()
        {
            // A server whose clock is three hours ahead of UTC.
            string zone = Environment.GetEnvironmentVariable("TZ");
            Environment.SetEnvironmentVariable("TZ", "Etc/GMT-3");
            RunningServer east;
            try
            {
                east = new RunningServer();
            }
            finally
            {
                Environment.SetEnvironmentVariable("TZ", zone);
            }
            using (east)
            {
                east.Connect();
                bool testMode = AppContext.GetInstance().IsTestMode;
                AppContext.GetInstance().IsTestMode = false;
                try
                {
                    DateTime expected = DateTime.UtcNow.AddHours(3);
                    Assert.InRange(Clock.SyncedClock.GetSyncedNow(), expected.AddMinutes(-1), expected.AddMinutes(1));
                    // Stopped, the server is asked no more: the clock runs on from the server's time.
                    east.Stop();
                    System.Threading.Thread.Sleep(1100);
                    DateTime later = Clock.SyncedClock.GetSyncedNow();
                    Assert.InRange(later, expected.AddSeconds(1), expected.AddMinutes(1));
                }
                finally
                {
                    AppContext.GetInstance().IsTestMode = testMode;
                }
            }
        }
    }
}
