/*
 * Declares a FIESDataForm on two tabs with number boxes for value, percent and rounding, and name,
 * type and calculation-type inputs. It also has a date range, a Mo link box, a calculation check
 * box and a condition filter. A list view of coefficients has add, delete, up and down buttons.
 */
using System.ComponentModel;
using System.Windows.Forms;
using PriteTra.UI;
using VCLib.Client;
using FIES.Entities;
using IxbeVel.Client;
using DevExpress.XtraEditors;

namespace FIES.Client
{
  public partial class CoefficientForm : FIESDataForm
  {
    private bool firstrefresh;
    /// <summary>
    /// Static, so one CoefficientSettings value is shared by every CoefficientForm instance.
    /// </summary>
    private static CoefficientSettings settings;
    private IContainer components = null;
    private FIESNumBox CoefficientValueFIESNumBox;
    private Label CoefficientTypeLabel;
    private Label CoefficientValueLabel;
    private Label label2;
    private FIESNumBox percentNumBox2;
    private Label label3;
    private FIESNumBox roundingNumberNumBox3;
    private IFilterEditor conditionFilter;
    private Label label5;
    private VCLibLinkBox MOLinkBox1;
    private Label NameLabel;
    private DbcTextBox NameDbcTextBox;
    private DbcComboBoxTbl typeDbcComboBoxTbl;
    private VCLibDateBox D_ENDIESDateBox3;
    private Label D_ENDLabel;
    private VCLibDateBox D_BEGINIESDateBox3;
    private Label D_BEGINLabel;
    private DbcCheckBox IsCalcCheckBox;
    /// <summary>
    /// Protected rather than private, so classes derived from this form can reach the checked list
    /// box.
    /// </summary>
    protected DbcBitCheckedListBox statsDbcBitCheckedListBox;
    private Label label7;
    private DbcComboBoxTbl calcTypedbcComboBox;
    private Label label6;
    private LinkLabel statViewlinkLabel;
    private Button tariffbutton;
    private TextBox textBox1;
    private Label label9;
    /// <summary>
    /// List view with three columns, paired with the add, delete, up and down buttons declared
    /// below.
    /// </summary>
    private ObjectsListView coefsListView;
    private ColumnHeader columnHeader1;
    private ColumnHeader columnHeader19;
    private ColumnHeader columnHeader2;
    private Button addButton;
    private Button dellButton;
    private Button downButton;
    private Button upButton;
    private TabControl tabControl1;
    private TabPage tabPage1;
    private TabPage tabPage2;
  }
}
