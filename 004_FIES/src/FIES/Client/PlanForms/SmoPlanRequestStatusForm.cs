/*
 * A data form for plan request statuses. It holds plan metadata, a view of plan values, a toolbar
 * and a filter panel with year and mo link boxes, a status combo box, and description and request
 * number text boxes.
 */
using System.ComponentModel;
using System.Windows.Forms;
using DevExpress.XtraBars;
using FIES.Client.CustomClasses;
using FIES.Client.DataForms;
using FIES.Entities;
using PriteTra.Expression;
using PriteTra.UI;
using VCLib.Client;
using FIES.Client.CustomClasses;
using FIES.Client.CustomControls;
using Timer = System.Windows.Forms.Timer;
using DevExpress.XtraGrid;
using DevExpress.XtraGrid.Views.Grid;
using DevExpress.XtraGrid.Columns;
using DevExpress.XtraEditors.Repository;
using FIES.Client.CustomControls.DXDataGrid;
using DevExpress.LookAndFeel;
using DevExpress.XtraEditors;
using DevExpress.XtraGrid.Columns;
using DevExpress.Utils;
using DevExpress.XtraGrid.Views.BandedGrid;

namespace FIES.Client.PlanForms
{
    public partial class SmoPlanRequestStatusForm : FIESDataForm
    {
        #region Поля
        /// <summary>
        /// Typed as PlanMetadata, not IPlanMetadata, so its Columns and internal fields can be
        /// reached.
        /// </summary>
        private CustomClasses.PlanMetadata _metadata;
        private bool firstResize;
        private FIES.Client.CustomControls.DevExpressDbcPlanView PlanValueSmosView;
        private System.ComponentModel.IContainer components = null;
        /// <summary>
        /// Protected, like the check, uncheck, apply and unlock buttons, so derived forms can reach
        /// and change them.
        /// </summary>
        protected ToolStrip toolStrip1;
        private ToolStripButton findeStripButton;
        private ToolStripSeparator separator4;
        private ToolStripButton viewByMonthStripButton;
        private ToolStripSeparator separator5;
        private ToolStripButton printStripButton;
        private ToolStripSeparator separator6;
        protected ToolStripButton checkAllStripButton;
        protected ToolStripButton uncheckAllItemStripButton;
        protected ToolStripSeparator separator7;
        protected ToolStripButton applyStripButton;
        protected ToolStripButton unlockStripButton;
        protected ToolStripSeparator separator8;
        private FlowLayoutPanel filterPanel;
        private Panel CustomControlsPanel;
        private Panel DbcControlsPanel;
        private DbcComboBoxTbl StatusDbcComboBox;
        private Label label3;
        /// <summary>
        /// Protected, so subclasses can read or reset the year and mo filters.
        /// </summary>
        protected FIESLinkBox yearLinkBox;
        protected FIESLinkBox moLinkBox;
        private Label label2;
        private Label label8;
        private DbcTextBox descrTextBox;
        private Label label1;
        private ToolStripButton ShowErrorItemsToolStripButton;
        private DbcTextBox PlanRequestNumberDbcTextBox;
        private Label PlanRequestNumberLabel;
        #endregion
    }
}
