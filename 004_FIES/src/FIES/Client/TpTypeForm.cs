/*
 * Declares the controls of a FIESDataForm subclass: name, active-flag and priority inputs, an
 * owner link box, a FIES.Client grid for dependencies, and four labels.
 */
using System.ComponentModel;
using VCLib.Client;
using DevExpress.XtraEditors;
using System.Windows.Forms;
using PriteTra.UI;

namespace FIES.Client
{
	public partial class TpTypeForm : FIESDataForm
	{
		private IContainer components;

		private DbcTextBox NameDbcTextBox;
        private DbcCheckBox IsActiveDbcCheckBox;
        private Label NameLabel;
        private Label IsActiveLabel;
        private Label PriorityLabel;
        private FIESNumBox PriorityFIESNumBox;
        private Label TpCostItemLabel;
        private VCLibLinkBox ownerVCLibLinkBox;
        private FIES.Client.DbcDataGridView dependenciesDbcDataGridView;

	}
}
