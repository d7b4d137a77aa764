/*
 * Declares a FIESDataForm for one organisation record, with a text box, date box, number box,
 * combo box or link box per field and a label beside each. Controls are grouped into three group
 * boxes. Dates use FIESDataBox3 controls rather than VCLibDateBox, and one numeric field uses a
 * FIESNumBox. An active check box and free-form and short dative name text boxes complete the
 * inputs.
 */
using System.Windows.Forms;
using PriteTra.UI;
using VCLib.Client;


namespace FIES.Client
{
  /// <summary>
  /// Форма данных о СМО
  /// </summary>
  public partial class F002SmoForm : FIESDataForm
  {
    private System.ComponentModel.IContainer components = null;
    private DbcTextBox TF_OKATODbcTextBox;
    private DbcTextBox NAM_SMOPDbcTextBox;
    private DbcTextBox NAM_SMOKDbcTextBox;
    private DbcTextBox INNDbcTextBox;
    private DbcTextBox OGRNDbcTextBox;
    private DbcTextBox KPPDbcTextBox;
    private DbcTextBox INDEX_JDbcTextBox;
    private DbcTextBox ADDR_JDbcTextBox;
    /// <summary>
    /// Link box, not a text box, so this value is chosen from linked records.
    /// </summary>
    private FIESLinkBox OKOPFFIESLinkBox;
    /// <summary>
    /// Combo box bound to a table, so ORG is picked from fixed options.
    /// </summary>
    private DbcComboBoxTbl ORGDbcComboBoxTbl;
    private DbcTextBox FAM_RUKDbcTextBox;
    private DbcTextBox IM_RUKDbcTextBox;
    private DbcTextBox OT_RUKDbcTextBox;
    private DbcTextBox PHONEDbcTextBox;
    private DbcTextBox FAXDbcTextBox;
    private DbcTextBox E_MAILDbcTextBox;
    private DbcTextBox N_DOCDbcTextBox;
    /// <summary>
    /// Dates on this form use FIESDateBox3 controls rather than the VCLibDateBox used on several
    /// other forms.
    /// </summary>
    private FIESDateBox3 D_STARTFIESDateBox3;
    private FIESDateBox3 DATA_EFIESDateBox3;
    private DbcTextBox WWWDbcTextBox;
    private FIESDateBox3 D_BEGINFIESDateBox3;
    private FIESDateBox3 D_ENDFIESDateBox3;
    private DbcTextBox NAME_EDbcTextBox;
    private FIESDateBox3 DUVEDFIESDateBox3;
    private FIESDateBox3 D_EDITFIESDateBox3;
    private DbcTextBox INDEX_FDbcTextBox;
    private DbcTextBox ADDR_FDbcTextBox;
    private DbcTextBox NAL_PDbcTextBox;
    /// <summary>
    /// Numeric box, the only FIESNumBox on this form.
    /// </summary>
    private FIESNumBox KOL_ZLFIESNumBox;
    private Label TF_OKATOLabel;
    private Label NAM_SMOPLabel;
    private Label NAM_SMOKLabel;
    private Label INNLabel;
    private Label OGRNLabel;
    private Label KPPLabel;
    private Label INDEX_JLabel;
    private Label ADDR_JLabel;
    private Label OKOPFLabel;
    private Label ORGLabel;
    private Label FAM_RUKLabel;
    private Label IM_RUKLabel;
    private Label OT_RUKLabel;
    private Label PHONELabel;
    private Label FAXLabel;
    private Label E_MAILLabel;
    private Label N_DOCLabel;
    private Label D_STARTLabel;
    private Label DATA_ELabel;
    private Label WWWLabel;
    private Label D_BEGINLabel;
    private Label D_ENDLabel;
    private Label NAME_ELabel;
    private Label DUVEDLabel;
    private Label D_EDITLabel;
    private Label INDEX_FLabel;
    private Label ADDR_FLabel;
    private Label NAL_PLabel;
    private Label KOL_ZLLabel;
    private GroupBox groupBox1;
    private Label label1;
    private GroupBox groupBox2;
    private GroupBox groupBox3;
    /// <summary>
    /// Data-bound check box holding a true or false flag.
    /// </summary>
    private DbcCheckBox IsActivedbcCheckBox;
    private DbcTextBox ShortFIODativeDbcTextBox;
    private DbcTextBox FreeFormTextBox;
    private Label label9;
    private Label SMOCode_label;
    private DbcTextBox SMOCodeDbcTextBox;
  }
}
