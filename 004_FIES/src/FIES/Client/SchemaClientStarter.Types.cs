using System.Collections;
using Workspace;

namespace FIES.Client
{
  public partial class SchemaClientStarter
  {
    /// <summary>
    /// The client's records of the FIES schema are of their record classes, as on the server
    /// (FIES.Server.PcStarter registers the same types), and the program settings holder, which
    /// reads FIES.PROGRAM_SETTINGS through the server, is registered as PcStarter registers it.
    /// </summary>
    public override void Initialize(WorkspaceContext context, Hashtable parameters)
    {
      FiesTypeRegistration.FiesTypeRegistry.RegisterEntityTypes(global::AppContext.GetInstance());
      global::AppContext.GetInstance().RegisterObject(new LookupKey("FIES", "ProgramSettingsHolder"), typeof(App.Settings.ProgramSettingsHolder));
      base.Initialize(context, parameters);
    }
  }
}
