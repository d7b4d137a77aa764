/*
 * A BaseDataForm, not a FIESDataForm, with name and code text boxes and a condition filter editor.
 */
using System.ComponentModel;
using System.Windows.Forms;
using PriteTra.UI;
using VCLib.Client;

namespace FIES.Client
{
  public partial class CoefficientLexemForm : BaseDataForm
  {
    private System.ComponentModel.IContainer components = null;
    private DbcTextBox NameDbcTextBox;
    private DbcTextBox CodeDbcTextBox;
    private Label NameLabel;
    private Label CodeLabel;
    private IFilterEditor conditionFilter;
  }
}
