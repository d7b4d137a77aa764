/*
 * A FIESDataForm with a name text box and a numeric position index box, each with its label.
 */
using System.ComponentModel;
using System.Windows.Forms;
using PriteTra.UI;
using VCLib.Client;

namespace FIES.Client
{
  public partial class DashboardGraphTableColumnForm : FIESDataForm
  {
    private System.ComponentModel.IContainer components = null;
    private DbcTextBox NameDbcTextBox;
    private FIESNumBox PositionIndexFIESNumBox;
    private Label NameLabel;
    private Label PositionIndexLabel;
  }
}
