/*
 * Declares a FIESDataForm with text boxes for name, code, city type, ZIP code and OKATO, and three
 * FIESLinkBox fields for country, region and RajonLinkBox, each with its label.
 */
using System.ComponentModel;
using System.Windows.Forms;
using PriteTra.UI;
using VCLib.Client;

namespace FIES.Client
{
  public partial class CityForm : FIESDataForm
  {
    private System.ComponentModel.IContainer components = null;
    private Label label1;
    private DbcTextBox NameTextBox;
    private DbcTextBox CodeTextBox;
    private Label label2;
    private DbcTextBox CityTypeTextBox;
    private Label label3;
    private DbcTextBox ZIPCodeTextBox;
    private Label label4;
    private Label label5;
    private FIESLinkBox CountryLinkBox;
    private Label label6;
    private FIESLinkBox RegionLinkBox;
    private Label label7;
    private FIESLinkBox RajonLinkBox;
    private DbcTextBox OkatoTextBox;
    private Label label8;
  }
}
