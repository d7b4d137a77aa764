using FIES.Client.PlanForms;
using System.Windows.Forms;
using EHR.Client;
using VCLib.Client;
using VCLib.Entities;
using PriteTra.UI;
using FIES.Entities;
using FIES.IMCOMTester;
using IxbeVel.Entities;
using VCLib.Common;
using FIES.Client.CustomClasses;

namespace FIES.Client
{
  /// <summary>
  /// Registers the client under the FIES schema name.
  /// </summary>
  public class SchemaClientStarter : SchemaClientStarter<SchemaClientStarter>
  {
    public const string SchemaName = "FIES";

    public override string ClientSchemaName
    {
      get { return SchemaName; }
    }
  }
}
