/*
 * Declares the controls of a FIESDataForm with numeric tariff and priority boxes, a begin and end
 * date pair, a link box, a name text box and a condition filter editor. A tab control carries a
 * data grid of dependencies.
 */
using System.Windows.Forms;
using PriteTra.UI;
using VCLib.Client;

namespace FIES.Client
{
	public partial class BaseTariffForm : FIESDataForm
	{
		private System.ComponentModel.IContainer components;
		private FIESNumBox TariffFIESNumBox;
		private VCLibDateBox DateBeginVCLibDateBox;
		private VCLibDateBox DateEndVCLibDateBox;
		private FIESNumBox PriorityFIESNumBox;
		private VCLibLinkBox CoefficientLexemVCLibLinkBox;
		private Label TariffLabel;
		private Label DateBeginLabel;
		private Label DateEndLabel;
		private Label PriorityLabel;
		private Label CoefficientLexemLabel;
		/// <summary>
		/// Typed as the IFilterEditor interface, so any control implementing it can be assigned
		/// here.
		/// </summary>
		private IFilterEditor conditionFilter;
		private Label NameLabel;
		private DbcTextBox NameDbcTextBox;
		private TabPage tabPage1;
		private TabPage tabPage2;
		private TabControl tabControl1;
		private DbcDataGridView dependenciesDbcDataGridView;
	}
}
