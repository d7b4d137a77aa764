using System.ComponentModel;
using System.Windows.Forms;
using PriteTra.UI;
using VCLib.Client;
using IxbeVel.Client;
using IxbeVel.Entities;
using Financial_Resources;

namespace FIES.Client
{
  /// <summary>
  /// Data form for a dashboard table column: name and position index.
  /// </summary>
  public class DashboardGraphTableColumnForm : FIESDataForm
  {
    private System.ComponentModel.IContainer components = null;
    private DbcTextBox NameDbcTextBox;
    private FIESNumBox PositionIndexFIESNumBox;
    private Label NameLabel;
    private Label PositionIndexLabel;
  }
}
