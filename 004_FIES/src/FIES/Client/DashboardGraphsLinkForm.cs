/*
 * A FIESDataForm with a link box for a child graph report and a numeric index box, each labelled.
 */
using System.ComponentModel;
using System.Windows.Forms;
using PriteTra.UI;
using VCLib.Client;

namespace FIES.Client
{
  public partial class DashboardGraphsLinkForm : FIESDataForm
  {
    private System.ComponentModel.IContainer components = null;
    private VCLibLinkBox ChildDashboardGraphReportVCLibLinkBox;
    private FIESNumBox IndexFIESNumBox;
    private Label ChildDashboardGraphReportLabel;
    private Label IndexLabel;
  }
}
