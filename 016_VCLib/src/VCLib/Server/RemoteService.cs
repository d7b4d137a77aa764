using System;
using System.Collections.Generic;
using DataAccess;
using DataObjects;
using EntityFactories;
using VCLib.Common;

namespace VCLib.Server
{
    /// <summary>
    /// The server's remoting service: the client's processes, record loads, queries, saves and
    /// deletes come in here and run in the server core (saves and deletes as "Save" and "Delete"
    /// processes, through the stages).
    /// </summary>
    public class RemoteService : MarshalByRefObject, IProcessRunner, IDataProvider
    {
        private static ProcessManager Manager
        {
            get
            {
                ServerStarter starter = ServerStarter.GetServerStarter == null ? null : ServerStarter.GetServerStarter();
                if (starter == null)
                    throw new InvalidOperationException("The server is not started.");
                return starter.ProcessManager;
            }
        }

        /// <summary>Runs the process as the user that sent it (SessionProvider.CurrentUser for the call).</summary>
        public ProcessOutput Run(Process process)
        {
            EntityRecord previous = SessionProvider.Instance.CallUser;
            SessionProvider.Instance.CallUser = process.User;
            try
            {
                return Manager.Run(process);
            }
            finally
            {
                SessionProvider.Instance.CallUser = previous;
            }
        }

        public Dictionary<string, object> Load(ObjectDefinition definition, object key)
        {
            return DataContext.Current.Provider.Load(definition, key);
        }

        public List<Dictionary<string, object>> Select(DataQuery query)
        {
            return DataContext.Current.Provider.Select(query);
        }

        public List<object[]> Execute(DataRequest request)
        {
            return DataContext.Current.Provider.Execute(request);
        }

        public object Save(EntityRecord record)
        {
            Manager.Run(new Process("Save", record));
            return record.PrimaryKey;
        }

        public void Delete(EntityRecord record)
        {
            Manager.Run(new Process("Delete", record));
        }

        public override object InitializeLifetimeService()
        {
            return null;
        }
    }
}
