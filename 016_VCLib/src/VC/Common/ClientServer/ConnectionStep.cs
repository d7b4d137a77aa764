using System;
using System.Configuration;
using VC.Common.Bases;

namespace VC.Common.ClientServer
{
    /// <summary>
    /// Connects the client to the server whose address ClientContext.TSServer holds, else the
    /// appSettings "Server" ("host port"), and registers the user (appSettings "Login", else the
    /// user of the operating system). A failure ends the start with a ConnectionException.
    /// </summary>
    public class ConnectionStep : IStartupStep
    {
        private readonly AppStarter starter;

        public ConnectionStep(AppStarter starter)
        {
            this.starter = starter;
        }

        public void Startup()
        {
            ClientContext server = ClientContext.TSServer;
            if (server.Host == null)
            {
                string[] address = (ConfigurationManager.AppSettings["Server"] ?? "").Split(' ');
                if (address.Length != 2)
                    throw new ConnectionException("The appSettings \"Server\" of the configuration must hold the server's host and port separated by a space.", null);
                server.SetServerAddress(address[0], address[1]);
            }
            server.Connect(ConfigurationManager.AppSettings["Login"] ?? Environment.UserName);
        }

        public void Shutdown()
        {
            ClientContext.TSServer.Disconnect();
        }
    }
}
