/*
 * Holds the state and controls of a FIESDataForm subclass: a DbcDataGridView of items, with
 * delete, add, fill-year, create and clear-sort buttons, link boxes for year and MO, a start date
 * box and a comment box.
 */
using System.Windows.Forms;
using System.ComponentModel;
using PriteTra.UI;
using VCLib.Client;
using DevExpress.XtraEditors;
using DevExpress.XtraGrid.Columns;

namespace FIES.Client
{
	public partial class SmoCoefGroupForm : FIESDataForm
	{
		/// <summary>
		/// Initialised to true for each new form instance, while every other bool here would start
		/// false.
		/// </summary>
		private bool firstrefresh = true;

		private IContainer components;

		
		private Label label1;

		private DbcTextBox commentTextBox;
		private FIESLinkBox moLinkBox;
		private Label label5;
		private GroupBox groupBox;
		private Label DUVEDLabel;
		private Panel panel2;
        private Button del_button;
        private Button addAny_button;
        private Button fillYearBtn;
        private Button createBtn;
        private DbcDataGridView SmoItemsDbcDataGridView;
        private Button clearSortbutton;
        private VCLibDateBox datestartDateBox;
        
        /// <summary>
        /// Protected rather than private, so forms derived from this one can reach the year link
        /// box.
        /// </summary>
        protected FIESLinkBox yearLinkBox;
        private Label label8;
	}
}
