/*
 * A FIESDataForm with name, code and OKATO text boxes and a FIESLinkBox for a city.
 */
using System.ComponentModel;
using System.Windows.Forms;
using PriteTra.UI;
using VCLib.Client;

namespace FIES.Client
{
  public partial class DistrictForm : FIESDataForm
  {
    private System.ComponentModel.IContainer components = null;
    private DbcTextBox NameTextBox;
    private DbcTextBox CodeTextBox;
    private Label label3;
    private DbcTextBox OKATOTextBox;
    private Label label2;
    private Label label5;
    private FIESLinkBox CityLinkBox;
    private Label label1;
  }
}
