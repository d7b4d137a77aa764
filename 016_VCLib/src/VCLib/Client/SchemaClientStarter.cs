using System.Collections;
using VCLib.Common.Logging;
using Workspace;

namespace VCLib.Client
{
    /// <summary>
    /// The client's starter of a schema (FIES): a client module that the module catalog creates
    /// and initialises with the others, and that writes the client's start under the schema's
    /// name (ClientSchemaName) to the log.
    /// </summary>
    public abstract class SchemaClientStarter<T> : ClientModuleBase where T : SchemaClientStarter<T>
    {
        /// <summary>The schema the client starts under.</summary>
        public abstract string ClientSchemaName { get; }

        public override void Initialize(WorkspaceContext context, Hashtable parameters)
        {
            base.Initialize(context, parameters);
            AppLogger.Instance.Write("Started", ClientSchemaName, LogLevel.Information);
        }
    }
}
