using System.Collections.Generic;
using System.Linq;
using VCLib.Common;

namespace VCLib.Server
{
    /// <summary>
    /// The server's own component (registered by ServerStarter): it keeps the connected clients,
    /// added by REGISTER_USER / REREGISTER_USER and removed by UNREGISTER_USER, whose Object is
    /// the client's UserConnection.
    /// </summary>
    public class ServerCore : ProcessBase
    {
        private readonly List<UserConnection> connections = new List<UserConnection>();

        public static readonly LookupKey Key = new LookupKey("VCLib", "ServerCore");

        public ServerCore()
        {
            Instance = this;
        }

        public static ServerCore Instance { get; private set; }

        public IEnumerable<UserConnection> GetUserConnections()
        {
            lock (connections)
                return connections.ToList();
        }

        public override List<ProcessDescriptor> GetProcesses()
        {
            var processes = base.GetProcesses();
            processes.Add(new ProcessDescriptor("REGISTER_USER", null));
            processes.Add(new ProcessDescriptor("REREGISTER_USER", null));
            processes.Add(new ProcessDescriptor("UNREGISTER_USER", null));
            return processes;
        }

        public override void ConfigureProcess(Process process, ProcessOutput output)
        {
            var connection = (UserConnection)process.Object;
            lock (connections)
            {
                connections.RemoveAll(c => c.UserId == connection.UserId);
                if (process.Name != "UNREGISTER_USER")
                {
                    connection.Validate();
                    connections.Add(connection);
                }
            }
        }
    }
}
