/*
 * Declares the controls of a FIESDataForm subclass: text boxes for branch code, short and full
 * name, address and registry phones, an active check box, date boxes for adding and removing, and
 * their labels. It also holds a tab control with two pages, a DbcListView2 of MO entries with one
 * column header, and link labels for adding and deleting MO entries.
 */
using System.Windows.Forms;
using System.ComponentModel;
using PriteTra.UI;
using VCLib.Client;
using DevExpress.XtraEditors;
using PriteTra.UI.FIESForms;

namespace FIES.Client
{
    public partial class TfomsBranchForm : FIESDataForm
    {
        private IContainer components;

       
        private DbcTextBox BranchCodeDbcTextBox;

        private DbcTextBox NameDbcTextBox;
        private VCLibDateBox DateAddVCLibDateBox;
        private DbcTextBox AddressStringDbcTextBox;
        private DbcTextBox NameFullDbcTextBox;
        private DbcTextBox RegistryPhonesDbcTextBox;
        private DbcCheckBox IsActiveDbcCheckBox;
        private Label BranchCodeLabel;
        private Label NameLabel;
        private Label DateAddLabel;
        private Label DateRemoveLabel;
        private Label AddressStringLabel;
        private Label NameFullLabel;
        private Label RegistryPhonesLabel;
        private TabControl tabControl1;
        private TabPage tabPage1;
        private TabPage tabPage2;
        private LinkLabel DelMoLinkLabel;
        private LinkLabel AddMoLinkLabel;
        private DbcListView2 MoListView;
        private ColumnHeader columnHeader1;
        private VCLibDateBox DateRemoveVCLibDateBox;
    }
}
