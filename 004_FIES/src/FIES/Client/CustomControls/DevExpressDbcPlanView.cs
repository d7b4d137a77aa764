/*
 * Main half of a DevExpress plan grid control implementing IDevExpressDbcView, ICaptionsHolder and
 * IPrintInfoHolder. It keeps two plan metadata sets, one for the main view and one for the month
 * view in the designer half. It also holds a runtime proxy type, a filter Lexem, a caption, a view
 * mode and a period. Guid-keyed caches hold editor repositories, link boxes, expression paths and
 * brushes. Backing delegates support the events it raises for column creation, button presses,
 * cell drawing, change and delete vetoes, row updates and data changes.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Diagnostics;
using System.Drawing;
using System.IO;

using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Controls;
using DevExpress.XtraEditors.Repository;
using DevExpress.XtraGrid;
using DevExpress.XtraGrid.Columns;
using DevExpress.XtraGrid.Views.BandedGrid;
using DevExpress.XtraGrid.Views.Base;
using DevExpress.XtraGrid.Views.Grid;

using FIES.Client.CustomClasses;
using PriteTra.DataControllers;
using PriteTra.Expression;
using PriteTra.Interfaces;
using PriteTra.UI;

using VCLib.Client;
using VCLib.Interfaces;

using Guid = System.Guid;
using Type = System.Type;
using System.Windows.Forms;
using System.Drawing.Drawing2D;
using VCLib.Common;
using System.Drawing.Design;
using DbType = System.Data.DbType;
using FIES.Entities;
using Period = Fies.PlanPeriods.PlanContext;

namespace FIES.Client.CustomControls {
    public partial class DevExpressDbcPlanView : UserControl, IDevExpressDbcView, ICaptionsHolder, IPrintInfoHolder {
        /// <summary>
        /// Handlers receive the new column's name and its GridColumnMetadata through
        /// ColumnCreatedEventArgs.
        /// </summary>
        public delegate void ColumnCreatedEventHandler(object sender, ColumnCreatedEventArgs e);
        public partial class ColumnCreatedEventArgs : EventArgs {
            [DebuggerBrowsable(DebuggerBrowsableState.Never)]
            private String _columnName;
            [DebuggerBrowsable(DebuggerBrowsableState.Never)]
            private GridColumnMetadata _columnMetadata;
        }
        /// <summary>
        /// Every backing field marked this way is hidden from debugger variable windows, so inspect
        /// it through its owning member instead.
        /// </summary>
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private List<PlanItemProxy> _planItems;

        /// <summary>
        /// A get-only auto-property, so it can be set only in a constructor or initializer and
        /// stays the same instance for the control's lifetime.
        /// </summary>
        public DbControllers Controllers { get; }
        public Boolean IsRefreshData;

        protected DataController _dc;
        /// <summary>
        /// Internal, so other types in the assembly can reach the grid's row objects directly;
        /// items are typed as object.
        /// </summary>
        internal List<object> sourceList;
        private GroupButtons mzActionsButtonsGroup;
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private bool _stateFlag1;
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private bool _stateFlag2;
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private PlanProxy.ChangeBaseObjectEventHandler _changeBaseObject;
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private Type _proxyType;
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private IPlanMetadata _metadata;
        /// <summary>
        /// Kept apart from _metadata so the month bands in monthGridView can be described
        /// separately from the main view.
        /// </summary>
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private IPlanMetadata _monthMetadata;
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private Lexem _lexem;
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private string _caption;
        private PlanViewMode viewMode;
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private Period _period;
        /// <summary>
        /// Guid-keyed caches allow at most one entry per id. Dictionary.Add throws on a repeated
        /// Guid, while the indexer silently replaces the earlier entry.
        /// </summary>
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private Dictionary<Guid, FIESRepositoryItemButtonEdit> _repositories;
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private Dictionary<Guid, LinkBox> _linkBoxes;
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private Dictionary<Guid, PriteTra.Expression.Path> _paths;
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private Dictionary<Guid, Brush> _brushes;
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private ColumnCreatedEventHandler _columnCreated;
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private ButtonPressedEventHandler _actionButtonPressed;
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private ButtonPressedEventHandler _mzActionsButtonPressed;
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private ButtonPressedEventHandler _editButtonPressed;
        /// <summary>
        /// With CancelEventHandler, subscribers set Cancel to veto. All handlers share one args
        /// object, so a later handler can overwrite an earlier handler's Cancel value.
        /// </summary>
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private CancelEventHandler _beforeChange;
        /// <summary>
        /// There are two draw-cell handlers, one paired with mainGridView and one with
        /// monthGridView.
        /// </summary>
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private RowCellCustomDrawEventHandler _mainCustomDrawCell;
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private RowCellCustomDrawEventHandler _monthCustomDrawCell;
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private CancelEventHandler _beforeDelete;
        /// <summary>
        /// Row-level update notification; handlers receive the affected row object.
        /// </summary>
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private RowObjectEventHandler _rowUpdated;
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private EventHandler _dataChanged;
        
    }
}
