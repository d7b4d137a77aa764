/*
 * Binds the generic starter to this client by reporting the constant SchemaName, "FIES", as its
 * schema name.
 */
using FIES.Client.PlanForms;
using System.Windows.Forms;
using VCLib.Client;
using PriteTra.UI;
using FIES.Entities;
using VCLib.Common;
using FIES.Client.CustomClasses;

namespace FIES.Client
{
  public partial class SchemaClientStarter : SchemaClientStarter<SchemaClientStarter>
  {
    public const string SchemaName = "FIES";

    public override string ClientSchemaName
    {
      get { return SchemaName; }
    }
  }
}
