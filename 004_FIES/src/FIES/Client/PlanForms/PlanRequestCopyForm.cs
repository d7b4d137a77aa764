/*
 * Form built on BaseForm that lets plan request rows be checked in a banded grid with a check-box
 * column. A tree list sits on a second tab, with select-all and unselect-all buttons and a period
 * link box above. It holds PlanMetadata, generated proxy types per entity type, the current
 * AccountInfo (aliased FinancousStructure) and the period. Two RowKey-indexed row maps, alllist
 * and curlist, sit alongside int-indexed sections and a tree root node. Context commands come from
 * formCommands.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Diagnostics;
using DevExpress.XtraGrid.Columns;
using FIES.Client.CustomClasses;
using PriteTra.Data;
using PriteTra.Interfaces;
using DevExpress.XtraGrid.Views.Grid;
using DevExpress.XtraGrid.Views.BandedGrid;
using DevExpress.XtraEditors.Repository;
using VCLib.Client;
using VCLib.Common;
using System.Windows.Forms;
using FIES.Entities;
using DevExpress.XtraTreeList;
using DevExpress.XtraTreeList.Columns;
using DevExpress.XtraTreeList.Nodes;
using Section = DataObjects.ObjectDefinition;
using FinancousStructure = Fies.Organizations.AccountInfo;
using Period = Fies.PlanPeriods.PlanContext;

namespace FIES.Client.PlanForms {
    public partial class PlanRequestCopyForm : BaseForm {
        /// <summary>
        /// Compile-time constant. Snapshot isolation gives a transaction a consistent view of data
        /// committed before it began, without taking shared read locks.
        /// </summary>
        private const IsolationLevel _isolationLevel = IsolationLevel.Snapshot;

        private readonly PlanMetadata _metadata;
        /// <summary>
        /// Maps each entity type to its generated proxy type, so each type has at most one proxy.
        /// </summary>
        private readonly Dictionary<Type, Type> _runtimeProxyTypes;
        private readonly Dictionary<Guid, RepositoryItemTextEdit> repositories;
        private readonly FinancousStructure current_mo;
        private Period period;
        private CommonCommandList formCommands;
        /// <summary>
        /// Readonly and initialised to false. A constructor may still change them, but they stay
        /// fixed after construction.
        /// </summary>
        private readonly bool showAll = false;
        private readonly bool fullPathLoad = false;
        private readonly TreeListNode _rootNode;
        private bool byCode;
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private List<Object[]> _rows;

        /// <summary>
        /// Sections indexed by int rather than by Guid.
        /// </summary>
        private Dictionary<int, Section> sections;
        private readonly List<object> sourcelist;
        
        /// <summary>
        /// Both maps are keyed by RowKey, so RowKey's equality decides which rows count as the
        /// same. A repeated key replaces the entry through the indexer and throws through Add.
        /// </summary>
        private Dictionary<RowKey, object[]> alllist;
        private Dictionary<RowKey, object[]> curlist;

        private System.ComponentModel.IContainer components;
        private System.Windows.Forms.Panel gridPanel;
        private DevExpress.XtraGrid.FIESGridControl gctrl;
        private DevExpress.XtraGrid.Views.BandedGrid.BandedGridView mainGridView;
        private DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn idColumn;
        private DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn checkedColumn;
        private DevExpress.XtraEditors.Repository.RepositoryItemCheckEdit CheckEdit1;
        private DevExpress.XtraGrid.Views.BandedGrid.GridBand categoryBand;
        private DevExpress.XtraGrid.Views.BandedGrid.GridBand commentgridBand;
        private System.Windows.Forms.FlowLayoutPanel panel1;
        private System.Windows.Forms.Button unselectAllBtn;
        private System.Windows.Forms.Button selectAllBtn;
        private System.Windows.Forms.Label periodLabel;
        private PriteTra.UI.LinkBox periodLinkBox;
        private System.Windows.Forms.TabControl tabControl1;
        private System.Windows.Forms.TabPage tabPage1;
        private System.Windows.Forms.TabPage tabPage2;
        private DevExpress.XtraTreeList.TreeList tree;
        private DevExpress.XtraTreeList.Columns.TreeListColumn Name1;
        private System.Windows.Forms.FlowLayoutPanel flowLayoutPanel1;

        /// <summary>
        /// Returns formCommands unchanged; it is null until assigned.
        /// </summary>
        public override CommonCommandList ContextCommands
        {
            get { return formCommands; }
        }
    }
}
