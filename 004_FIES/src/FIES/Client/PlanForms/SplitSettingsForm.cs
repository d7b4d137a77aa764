/*
 * A data form that shows plan values in a banded DevExpress grid. It keeps button editors and
 * checkboxes by Guid, a view mode, and a sum and a colour per LimitType. It also maps entity types
 * to runtime proxy types and records the value before an edit. TreeNode, beside it, stores a
 * node's id, its parent id, a type and path string and two flags.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using DevExpress.XtraBars;
using DevExpress.XtraEditors;
using FIES.Client.CustomClasses;
using FIES.Client.CustomControls;
using FIES.Client.DataForms;
using FIES.Entities;
using PriteTra.Expression;
using PriteTra.UI;
using VCLib.Client;
using Timer = System.Windows.Forms.Timer;
using DevExpress.XtraGrid.Views.Grid;
using DevExpress.XtraGrid.Columns;
using DevExpress.XtraEditors.Repository;
using FIES.Client.CustomControls.DXDataGrid;
using DevExpress.LookAndFeel;
using DevExpress.XtraGrid;
using DevExpress.Utils;
using DevExpress.XtraGrid.Views.BandedGrid;
using PriteTra.Interfaces;
using VCLib.Interfaces;
using DevExpress.XtraGrid.Columns;
using MessageBox = DevExpress.XtraEditors.XtraMessageBox;
using DevExpress.XtraGrid.Views.Base;
using FIES.Client.DataForms.Financial_Forms.WPF.ViewModel;
using FIES.Client.DataForms.Financial_Forms.WPF;
using FIES.Client.DataForms.Financial_Forms.WPF.Controls;
using LimitType = Caldanix.PlanLimits.ExpressionRow;


namespace FIES.Client.PlanForms
{
    public partial class SplitSettingsForm : FIESDataForm
    {
        #region ПОЛЯ
        /// <summary>
        /// Виртуальный гуид сумма по смо
        /// </summary>
        private static Guid _SmoFakeGuid = Guid.Parse("fcafaf0b-9e97-4a22-b3d6-00e2a5797e56");

        /// <summary>
        /// Concrete PlanMetadata, which gives access to its Columns and its internal lists.
        /// </summary>
        private PlanMetadata _metadata;

        /// <summary>
        /// Словарь динамических прокси-классов по типу
        /// </summary>
        private Dictionary<Type, Type> _runtimeProxyTypes;

        private Dictionary<Guid, FIESRepositoryItemButtonEdit> repositories;
        private Dictionary<Guid, CheckBox> boxes;

        /// <summary>
        /// Режим отображения формы
        /// </summary>
        private PlanViewMode _viewMode;
        /// <summary>
        /// A plain bool with no initializer, so it starts false.
        /// </summary>
        bool internalUpdate;
        /// <summary>
        /// Флаг первого отображения таблицы
        /// </summary>
        bool firstrefresh = true;
        /// <summary>
        /// Both dictionaries start empty and are keyed by LimitType: one holds a decimal sum, the
        /// other a Color.
        /// </summary>
        Dictionary<LimitType, decimal> valiationSums = new Dictionary<LimitType, decimal>();
        Dictionary<LimitType, Color> valiatedColors = new Dictionary<LimitType, Color>();
        /// <summary>
        /// An untyped list; it is null until assigned, so code that reads it must allow for null.
        /// </summary>
        List<object> sourcelist;

        /// <summary>
        /// DevExpress tooltip controller; null until assigned.
        /// </summary>
        private ToolTipController controller;
        /// <summary>
        /// Предыдушее значение до редактирования
        /// </summary>
        private decimal valueBeforeEdit;
        private IContainer components;
        private Panel topPanel;
        private Panel gridPanel;
        private FIESGridControl gctrl;
        private BandedGridView mainGridView;
        private GridBand categoryBand;
        private GridBand valuesBand;
        private GridBand commentgridBand;
        private RepositoryItemButtonEdit repositoryItemButtonEdit1;
        private RepositoryItemButtonEdit actionButtonEdit;
        private RepositoryItemButtonEdit mzActionsButtons;
        private RepositoryItemMemoExEdit repositoryItemMemoExEdit1;
        private GridView valuesView;
        private GridColumn actionColumn;
        private GridColumn paramColumn;
        private GridColumn reminderColumn;
        /// <summary>
        /// A FIES grid view, unlike valuesView, which is a plain DevExpress GridView.
        /// </summary>
        private FIESGridView smoParametersView;
        private GridColumn parameterColumn;
        private GridColumn smoColumn;
        private Button RecreateButton;
        /// <summary>
        /// DevExpress calculator-style editor repository item.
        /// </summary>
        private RepositoryItemCalcEdit riCalcEdit;
        private FlowLayoutPanel checkBoxPanel;
        #endregion
    }

    /// <summary>
    /// Структура для сортировки узлов плана по пути к корню
    /// </summary>
    internal class TreeNode
    {
        #region Поля
        /// <summary>
        /// Integer ids: _parentId links a node to its parent's _id.
        /// </summary>
        int _parentId;
        bool _isTpFin;
        bool _isParam;
        int _id;
        /// <summary>
        /// The node's type and path are kept as strings; _ptlfortreeview holds a PlanTreeList.
        /// </summary>
        string _type;
        string _path;
        PlanTreeList _ptlfortreeview;
        #endregion
    }
}
