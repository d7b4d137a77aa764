using EntityFactories;
using VCLib.Server;

namespace VCLib.Common
{
    /// <summary>
    /// A scheme the server serves (FIES, VCLib, EHR, …), named by its code: the records whose data
    /// name starts with it. It tells the connected clients of its records that changed, as server
    /// events queued on their connections.
    /// </summary>
    public class Scheme
    {
        public Scheme(string code)
        {
            Code = code;
        }

        public string Code { get; private set; }

        /// <summary>The component that keeps the connected clients to notify, or null when no server core runs.</summary>
        public ServerCore InitNotifyEntity()
        {
            return ServerCore.Instance;
        }

        /// <summary>Queues the process, when its record belongs to this scheme, as an event for every connected client.</summary>
        public void AfterProcess(Process process)
        {
            var record = process.Object as EntityRecord;
            ServerCore core = InitNotifyEntity();
            if (record == null || core == null || !record.GetDataName().StartsWith(Code + "."))
                return;
            foreach (UserConnection connection in core.GetUserConnections())
                connection.AddEvent(process);
        }
    }
}
