using System;
using System.Linq;
using System.Net.Sockets;
using System.Windows.Forms;
using ClientApp;
using DataAccess;
using EntityFactories;
using Xunit;

namespace Caldanix.Tests
{
    /// <summary>
    /// The client's start as ClientApp's launcher runs it: connection to the running server and
    /// sign-in, the module catalog, the main window; and the stop.
    /// </summary>
    public class ClientStartTests : IClassFixture<RunningServer>
    {
        readonly RunningServer server;

        public ClientStartTests(RunningServer server)
        {
            this.server = server;
        }

        [Fact]
        public void StartConnectsSignsInShowsTheMainWindowAndStopSignsOut()
        {
            server.Connect();
            var context = new DataContext((IDataProvider)Activator.GetObject(typeof(VCLib.Server.RemoteService), server.Url("VCLib.rem")));
            EntityRecord user = context.Create("VCLib.BASE_USERS", false);
            user.SetFieldValue(User.LoginField, Environment.UserName);
            context.Save(user);
            ClientContext.TSServer.SetServerAddress("127.0.0.1", server.Port.ToString());

            var log = new System.IO.StringWriter();
            var listener = new System.Diagnostics.TextWriterTraceListener(log);
            System.Diagnostics.Trace.Listeners.Add(listener);
            try
            {
                using (Form main = AppLauncher.Start())
                {
                    Assert.Equal("FIES.Client.MainForm", main.GetType().FullName);
                    Assert.NotNull(ClientContext.TSServer.Connection);
                    Assert.Contains(main.Controls.OfType<VCLib.Client.CustomNavigationPane>().Single().TabPages.Cast<TabPage>(), page => page.Name == "msgPage");
                    // The modules are found and initialised; the closed-data editor stays behind its licence check.
                    Assert.True(ModuleAvailability.IsModuleActive(Type.GetType("FIES.Client.DictionariesClientModule, Fies.Client", true)));
                    Assert.True(ModuleAvailability.IsModuleActive(Type.GetType("CALDANIX.Client.SmartOperatorClientModule, Fies.Client", true)));
                    Assert.False(ModuleAvailability.IsModuleActive(Type.GetType("FIES.Client.ClosedDataEditorClientModule, Fies.Client", true)));
                    Assert.True(ModuleAvailability.IsModuleActive(Type.GetType("FIES.Client.TfomsClientModule, Fies.Client", true)));
                    // The IxbeVel module starter registers the xml export module, which is created like the others.
                    Assert.True(ModuleAvailability.IsModuleActive(Type.GetType("EntityDataExport.XmlExportModule, Fies.Client", true)));
                    // Their menus run up to the first hidden string, which is not shipped.
                    listener.Flush();
                    Assert.Contains("DictionariesClientModule", log.ToString());
                    Assert.Contains("Fies.Client_HiddenStrings", log.ToString());
                }
            }
            finally
            {
                System.Diagnostics.Trace.Listeners.Remove(listener);
            }
            AppLauncher.Stop();
            Assert.Null(ClientContext.TSServer.Connection);
            // Signed out: the server takes the same user again.
            ClientContext.TSServer.Connect(Environment.UserName);
            ClientContext.TSServer.Disconnect();
        }

        [Fact]
        public void AWrongServerAddressOrAnUnknownUserEndsTheStart()
        {
            var listener = new TcpListener(System.Net.IPAddress.Loopback, 0);
            listener.Start();
            int closed = ((System.Net.IPEndPoint)listener.LocalEndpoint).Port;
            listener.Stop();
            ClientContext.TSServer.SetServerAddress("127.0.0.1", closed.ToString());
            var unreachable = Assert.Throws<ConnectionException>(() => AppLauncher.Start());
            Assert.NotNull(unreachable.InnerException);
            Assert.Contains("127.0.0.1:" + closed, unreachable.Message);

            ClientContext.TSServer.SetServerAddress("127.0.0.1", server.Port.ToString());
            var unknown = Assert.Throws<ConnectionException>(() => ClientContext.TSServer.Connect("nobody-" + Guid.NewGuid()));
            Assert.Contains("не зарегистрирован", unknown.Message);
        }
    }
}
