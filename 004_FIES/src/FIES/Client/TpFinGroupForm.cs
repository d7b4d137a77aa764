/*
 * Holds the state and controls of a FIESDataForm subclass built on two DevExpress
 * AdvBandedGridView grids and a TreeList, placed in a NavigationPane with tarifPage and coefsPage.
 * Band fields exist for category, count, tariffs, coefficients, totals, comment and month
 * groupings. Around these sit numeric boxes for a base tariff, a population count and a group
 * count, three sum boxes, a print button and a warning label. Plan metadata, a type-to-type map,
 * value columns and source lists are kept as fields, along with flags that mark edits to tariffs,
 * group count and population.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using System.ComponentModel;
using DevExpress.LookAndFeel;
using DevExpress.Utils;
using DevExpress.XtraBars.Navigation;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Controls;
using DevExpress.XtraEditors.Repository;
using DevExpress.XtraGrid;
using DevExpress.XtraGrid.Columns;
using DevExpress.XtraGrid.Views.BandedGrid;
using DevExpress.XtraGrid.Views.Base;
using DevExpress.XtraGrid.Views.Grid;
using DevExpress.XtraTreeList;
using DevExpress.XtraTreeList.Columns;
using VCLib.Client;
using FIES.Client.CustomClasses;
using Microsoft.SqlServer.Server;
using PriteTra.UI;

namespace FIES.Client
{
    public partial class TpFinGroupForm : FIESDataForm
    {
        /// <summary>
        /// Two PlanMetadata references, one for the plan and one suffixed _tarif; both are null
        /// until assigned.
        /// </summary>
        private CustomClasses.PlanMetadata _metadata;
        private CustomClasses.PlanMetadata _metadata_tarif;

        /// <summary>
        /// Readonly with no initializer, so only a constructor can assign it, and it stays null
        /// otherwise; its Type-to-Type entries can still change afterwards.
        /// </summary>
        private readonly Dictionary<Type, Type> _runtimeProxyTypes;
        /// <summary>
        /// A Guid field holds Guid.Empty until assigned.
        /// </summary>
        private Guid _subprogrammID;
        /// <summary>
        /// Readonly like the type map: the list reference is fixed after construction, but columns
        /// can still be added or removed.
        /// </summary>
        private readonly List<BandedGridColumn> valueColumns;

        private IContainer components;
        private DevExpress.Utils.ToolTipController controller;

        private NavigationPane panel1;
        private NavigationPage tarifPage;

        private DevExpress.XtraGrid.FIESGridControl gctrl;
        private AdvBandedGridView mainGridView;
        /// <summary>
        /// Repository items are the editors a DevExpress grid uses for in-place cell editing:
        /// button edits, a memo, rich text and a calculator.
        /// </summary>
        private DevExpress.XtraEditors.Repository.RepositoryItemButtonEdit repositoryItemButtonEdit1;
        private DevExpress.XtraEditors.Repository.RepositoryItemButtonEdit actionButtonEdit;
        private DevExpress.XtraEditors.Repository.RepositoryItemButtonEdit mzActionsButtons;
        private DevExpress.XtraEditors.Repository.RepositoryItemMemoExEdit repositoryItemMemoExEdit1;
        private DevExpress.XtraEditors.Repository.RepositoryItemRichTextEdit riCalcEdit;
        private DevExpress.XtraEditors.Repository.RepositoryItemCalcEdit calcEdit;

        private Panel panel2;
        private Label PeopleCountLabel;
        private DbcTextBox DescrDbcTextBox;
        private PriteTra.UI.FIESNumBox basetarifFIESNumBox;
        private Label DescrLabel;
        private Label PlanPeriodLabel;
        /// <summary>
        /// The same TP date and plan-period link box pair that TpFinForm declares.
        /// </summary>
        private VCLibDateBox TpDateVCLibDateBox;
        private VCLibLinkBox PlanPeriodVCLibLinkBox;
        private Label TpDateLabel;
        /// <summary>
        /// A plain WinForms TextBox, unlike basetarifFIESNumBox, so it accepts any text rather than
        /// numbers only.
        /// </summary>
        private TextBox baseTarifCalctextBox;
        private BandedGridColumn groupBandedGridColumn;
        private Label pclbl;
        private Label grCountlbl;
        private Label label4;
        private PriteTra.UI.FIESNumBox pcNumBox;
        private PriteTra.UI.FIESNumBox grCountNumBox;
        private Label label5;
        private DbcTextBox pnBasePC;
        private LinkLabel editStartCoefs;
        private Button printButton;
        private DevExpress.XtraGrid.FIESGridControl tarifgctrl;
        private AdvBandedGridView advBandedGridView1;
        private BandedGridColumn nameColumn;
        /// <summary>
        /// A second set of the same repository editor kinds, separate from the first so each grid
        /// can have its own.
        /// </summary>
        private DevExpress.XtraEditors.Repository.RepositoryItemButtonEdit repositoryItemButtonEdit2;
        private DevExpress.XtraEditors.Repository.RepositoryItemButtonEdit repositoryItemButtonEdit3;
        private DevExpress.XtraEditors.Repository.RepositoryItemButtonEdit repositoryItemButtonEdit4;
        private DevExpress.XtraEditors.Repository.RepositoryItemMemoExEdit repositoryItemMemoExEdit2;
        private DevExpress.XtraEditors.Repository.RepositoryItemRichTextEdit repositoryItemRichTextEdit1;
        private DevExpress.XtraEditors.Repository.RepositoryItemCalcEdit repositoryItemCalcEdit1;
        private GridBand gridBand6;
        private GridBand gridBand5;
        private GridBand alltarifsBand;
        private NavigationPage coefsPage;
        /// <summary>
        /// TreeList with two columns, Name1 and coeffColumn, plus a text-edit repository item.
        /// </summary>
        private TreeList tree;
        private TreeListColumn Name1;
        private TreeListColumn coeffColumn;
        private DevExpress.XtraEditors.Repository.RepositoryItemTextEdit repositoryItemTextEdit1;
        /// <summary>
        /// In an AdvBandedGridView, bands group columns under shared headers.
        /// </summary>
        private GridBand categoryBand;
        private GridBand gridBand1;
        private GridBand countBand;
        private GridBand tarifsBand;
        private GridBand coefsBand;
        private GridBand itogBand;
        private GridBand commentgridBand;
        private GridBand monthBand;
        /// <summary>
        /// Typed as List of object, so entries must be cast on use.
        /// </summary>
        private List<object> profList;
        /// <summary>
        /// Starts true for each new form, while the edit flags below start false.
        /// </summary>
        private bool firstrefresh = true;
        /// <summary>
        /// Decimal keeps base-ten sums exact, unlike double; starts at zero.
        /// </summary>
        private decimal all_sum_calc = 0;
        private GroupBox groupBox1;
        private PriteTra.UI.FIESNumBox sumalltextBox;
        private PriteTra.UI.FIESNumBox sumalldxtextBox;
        private PriteTra.UI.FIESNumBox sumallcalctextBox;
        private Label label3;
        private Label label2;
        private Label label1;
        private Label newPlanWarningLabel;
        /// <summary>
        /// Readonly and set only by a constructor, as with valueColumns.
        /// </summary>
        private readonly List<object> sourcelist;

        /// <summary>
        /// Признак того, что были редактированы тарифы, по которым рассчитывается обычный ПТП.
        /// </summary>
        private bool tariffEdited = false;

        /// <summary>
        /// Признак того, что был редактировано количество плановых мероприятий.
        /// </summary>
        private bool grCountNumBoxIsEdited = false;

        /// <summary>
        /// Признак того, что редактировалась численность населения.
        /// </summary>
        private bool pcNumBoxIsEdited = false;
    }
}
