/*
 * A FIESDataForm with text boxes for name, code and OKATO, each with its label.
 */
using System.ComponentModel;
using System.Windows.Forms;
using PriteTra.UI;
using VCLib.Client;

namespace FIES.Client
{
  public partial class CountryForm : FIESDataForm
  {
    private System.ComponentModel.IContainer components = null;
    private Label label1;
    private DbcTextBox NameTextBox;
    private DbcTextBox CodeTextBox;
    private Label label2;
    private DbcTextBox OkatoTextBox;
    private Label label3;
  }
}
