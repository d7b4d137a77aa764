using System.Collections;
using System.Runtime.CompilerServices;
using Workspace;

namespace VCLib.Client
{
    /// <summary>
    /// A service of the client's records: the module catalog creates and initialises it with the
    /// modules, and its initialisation registers the query parameters its class declares (static
    /// fields set through QueryManager).
    /// </summary>
    public abstract class ClientEntitiesService : ClientModuleBase
    {
        /// <summary>The type of a query parameter whose value the server gives.</summary>
        public const string SERVER_TYPE = "SERVER";

        public override void Initialize(WorkspaceContext context, Hashtable parameters)
        {
            base.Initialize(context, parameters);
            RuntimeHelpers.RunClassConstructor(GetType().TypeHandle);
        }
    }
}
