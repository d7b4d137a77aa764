using System.Collections;
using Workspace;

namespace FIES.Client
{
  public partial class SchemaClientStarter
  {
    /// <summary>
    /// The client's records of the FIES schema are of their record classes, as on the server
    /// (FIES.Server.PcStarter registers the same types).
    /// </summary>
    public override void Initialize(WorkspaceContext context, Hashtable parameters)
    {
      FiesTypeRegistration.FiesTypeRegistry.RegisterEntityTypes(global::AppContext.GetInstance());
      base.Initialize(context, parameters);
    }
  }
}
