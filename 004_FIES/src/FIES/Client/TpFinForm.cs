/*
 * Declares the state and controls of a FIESDataForm subclass: a plan-period link box, date boxes
 * for the TP date and the document date, a five-column list, a close-plan button, a group box and
 * a panel.
 */
using System.Windows.Forms;
using System.ComponentModel;
using PriteTra.UI;
using VCLib.Client;
using FIES.Entities;
using DevExpress.XtraGrid.Views.BandedGrid;
using DevExpress.XtraEditors;
using FIES.Client.CustomClasses;

namespace FIES.Client
{
	public partial class TpFinForm : FIESDataForm
	{
        /// <summary>
        /// Defaults to false for each new form.
        /// </summary>
        private bool forClosing;

		private IContainer components;

		private VCLibLinkBox PlanPeriodVCLibLinkBox;
        private Label PlanPeriodLabel;
        private VCLibDateBox TpDateVCLibDateBox;
        private Label TpDateLabel;
        /// <summary>
        /// Written as FIES.Client.DbcListView2 so it is unmistakably that type, not the PriteTra.UI
        /// one of the same name.
        /// </summary>
        private FIES.Client.DbcListView2 tpfingroupsListView;
        private System.Windows.Forms.ColumnHeader columnHeader1;
        private System.Windows.Forms.ColumnHeader columnHeader19;
        private System.Windows.Forms.ColumnHeader columnHeader2;
        private System.Windows.Forms.ColumnHeader columnHeader3;
        private System.Windows.Forms.ColumnHeader columnHeader4;
        private Panel panel1;
        private GroupBox groupBox1;
        private Button ClosePlanButton;
        private VCLibDateBox documentDateVcLibDateBox;
        private Label label1;
	}
}
