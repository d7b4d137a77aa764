/*
 * Declares the state and controls of a FIESDataForm subclass: numeric boxes for a sum and a
 * volume, a description box, a DbcCheckBox and a plain CheckBox, a cost item link box, a type
 * combo box and labels.
 */
using System.ComponentModel;
using VCLib.Client;
using DevExpress.XtraGrid.Views.BandedGrid;
using DevExpress.XtraEditors;
using System.Windows.Forms;
using FIES.Entities;
using PriteTra.UI;

namespace FIES.Client
{
	public partial class TpOtherSourceForm : FIESDataForm
	{
		/// <summary>
		/// Holds one TpCostItemEntity and is null until assigned.
		/// </summary>
		private TpCostItems.TpCostItemEntity cost_item;

		private IContainer components;

	   

		private FIESNumBox SourceSumFIESNumBox;

		private DbcTextBox DescrDbcTextBox;

		private DbcCheckBox IsMBTDbcCheckBox;

		private VCLibLinkBox TpCostItemVCLibLinkBox;

		private DbcComboBoxTbl TpOtherTypeDbcComboBoxTbl;

		private Label SourceSumLabel;

		private Label DescrLabel;

		private Label TpCostItemLabel;

		private Label TpOtherTypeLabel;
        private Label label1;
        private FIESNumBox volumefiesNumBox;
        private CheckBox allcheckBox;
	}
}
