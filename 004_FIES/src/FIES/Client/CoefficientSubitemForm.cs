/*
 * A BaseDataForm with a name text box, a condition filter editor and a coefficient number box.
 */
using System.ComponentModel;
using System.Windows.Forms;
using PriteTra.UI;
using VCLib.Client;

namespace FIES.Client
{
  public partial class CoefficientSubitemForm : BaseDataForm
  {
    private System.ComponentModel.IContainer components = null;
    private DbcTextBox NameDbcTextBox;
    private Label NameLabel;
    private IFilterEditor conditionFilter;
    private Label label1;
    private FIESNumBox coefNumBox1;
  }
}
