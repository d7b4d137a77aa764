/*
 * Declares the state and controls of a FIESDataForm subclass: a name text box, a tab control with
 * one page, a two-column DbcListView2, and add, delete, up and down buttons.
 */
using System.Windows.Forms;
using System.ComponentModel;
using PriteTra.UI;
using VCLib.Client;

namespace FIES.Client
{
	public partial class TpFinSettingsForm : FIESDataForm
	{
		/// <summary>
		/// Initialised to true for each new form.
		/// </summary>
		private bool firstrefresh = true;

		private IContainer components;

		
		private DbcTextBox NameDbcTextBox;

		private Label NameLabel;
        private TabControl tabControl1;
        private TabPage tabPage1;
        private FIES.Client.DbcListView2 tpfintypesListView;
        private ColumnHeader columnHeader1;
        private ColumnHeader columnHeader19;
        private Button addButton;
        private Button dellButton;
        private Button downButton;
        private Button upButton;
	}
}
