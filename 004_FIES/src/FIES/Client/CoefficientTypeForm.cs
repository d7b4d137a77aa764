/*
 * A FIESDataForm with a name text box and a numeric code box, each with its label.
 */
using System.ComponentModel;
using System.Windows.Forms;
using PriteTra.UI;
using VCLib.Client;

namespace FIES.Client
{
  public partial class CoefficientTypeForm : FIESDataForm
  {
    private System.ComponentModel.IContainer components = null;
    private DbcTextBox NameDbcTextBox;
    private Label NameLabel;
    private Label label1;
    private FIESNumBox CodeNumBox1;
  }
}
