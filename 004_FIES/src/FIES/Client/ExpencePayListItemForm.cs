/*
 * Declares a FIESDataForm with link boxes for Mo, uslok and kosgu, combo boxes for source, item
 * type and month, and numeric year and value boxes. It also has an info text box. A link label
 * sits beside a held PaymentOrderForm reference.
 */
using System.ComponentModel;
using System.Windows.Forms;
using PriteTra.UI;
using VCLib.Client;


namespace FIES.Client
{
  public partial class ExpencePayListItemForm : FIESDataForm
  {
    /// <summary>
    /// Reference to another form instance, kept in a field so it outlives any single handler call.
    /// </summary>
    private PaymentOrderForm paymentOrderForm;
    private System.ComponentModel.IContainer components = null;
    private Label label3;
    private DbcComboBoxTbl sourcedbcComboBoxTbl;
    private Label label2;
    private VCLibLinkBox uslokvcLibLinkBox;
    private LinkLabel paymentOrderLinkLabel;
    private Label MoLabel;
    private Label YLabel;
    private Label MLabel;
    private Label ItemTypeLabel;
    private Label ValueLabel;
    private VCLibLinkBox MoVCLibLinkBox;
    private FIESNumBox YFIESNumBox;
    private DbcComboBoxTbl ItemTypeDbcComboBoxTbl;
    private FIESNumBox ValueFIESNumBox;
    private GroupBox groupBox1;
    private DbcComboBoxTbl MonthdbcComboBox;
    private VCLibLinkBox kosguLibLinkBox1;
    private Label label1;
    private DbcTextBox infoDbcTextBox;
  }
}
