// Stand-in for the DevExpress grid pieces the plan grid (PlanEditor.PlanGridForm) uses: the grid
// control's views, columns, bands, summaries, hit test, cell drawing, print preview, find panel,
// appearances, tool tips and editor buttons. Each is the nearest Windows Forms piece with only
// the members the client calls: the grid is a details ListView that shows the rows of its data
// source (a row handle is the row's index in the data source; the stand-in does not sort, group
// or show detail views, and has no in-place cell editors).
using System;
using System.Collections;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.ComponentModel;
using System.Drawing;
using System.Drawing.Printing;
using System.Linq;
using System.Windows.Forms;
using DevExpress.Utils;
using DevExpress.Utils.Drawing;
using DevExpress.XtraEditors.Controls;
using DevExpress.XtraEditors.Repository;
using DevExpress.XtraGrid.Columns;
using DevExpress.XtraGrid.Views.Base;
using DevExpress.XtraGrid.Views.BandedGrid;
using DevExpress.XtraGrid.Views.Grid;
using DevExpress.XtraGrid.Views.Grid.ViewInfo;

namespace DevExpress.Utils
{
    /// <summary>A three-state switch: on, off or the control's default.</summary>
    public enum DefaultBoolean
    {
        True,
        False,
        Default
    }

    /// <summary>How text is placed across a cell or header.</summary>
    public enum HorzAlignment
    {
        Default,
        Near,
        Center,
        Far
    }

    /// <summary>Which switches of an appearance are used.</summary>
    public class AppearanceOptions
    {
        public bool UseTextOptions { get; set; }
    }

    /// <summary>How the text of an appearance is laid out.</summary>
    public class TextOptions
    {
        public HorzAlignment HAlignment { get; set; }
    }

    /// <summary>The colours, font and text layout a cell, header or footer is painted with.</summary>
    public class AppearanceObject
    {
        public Color BackColor { get; set; } = Color.Empty;
        public Color ForeColor { get; set; } = SystemColors.WindowText;
        public Font Font { get; set; } = Control.DefaultFont;
        public AppearanceOptions Options { get; } = new AppearanceOptions();
        public TextOptions TextOptions { get; } = new TextOptions();

        /// <summary>A brush of the text colour.</summary>
        public Brush GetForeBrush(GraphicsCache cache)
        {
            return cache.GetSolidBrush(ForeColor);
        }

        /// <summary>The text layout as a string format.</summary>
        public StringFormat GetStringFormat()
        {
            var format = new StringFormat { LineAlignment = StringAlignment.Center, Trimming = StringTrimming.EllipsisCharacter };
            format.Alignment = TextOptions.HAlignment == HorzAlignment.Center ? StringAlignment.Center : TextOptions.HAlignment == HorzAlignment.Far ? StringAlignment.Far : StringAlignment.Near;
            return format;
        }
    }

    /// <summary>An appearance the designer stores with an editor button.</summary>
    public class SerializableAppearanceObject : AppearanceObject
    {
    }

    /// <summary>A keyboard shortcut of an editor button.</summary>
    public class KeyShortcut
    {
        public KeyShortcut(Keys key)
        {
            Key = key;
        }

        public Keys Key { get; }
    }

    /// <summary>How a tool tip controller shows its tips.</summary>
    public enum ToolTipType
    {
        Default,
        Standard,
        SuperTip
    }

    /// <summary>One entry of a super tool tip.</summary>
    public abstract class BaseToolTipItem
    {
        public string Text { get; set; }
        public DefaultBoolean AllowHtmlText { get; set; } = DefaultBoolean.Default;

        /// <summary>The entry as plain text (HTML tags dropped, &lt;br&gt; as a new line).</summary>
        internal virtual string GetPlainText()
        {
            string text = Text ?? string.Empty;
            if (AllowHtmlText != DefaultBoolean.True)
                return text;
            text = System.Text.RegularExpressions.Regex.Replace(text, "<br\\s*/?>", Environment.NewLine, System.Text.RegularExpressions.RegexOptions.IgnoreCase);
            text = System.Text.RegularExpressions.Regex.Replace(text, "<[^>]*>", string.Empty);
            return System.Net.WebUtility.HtmlDecode(text);
        }
    }

    /// <summary>The title line of a super tool tip.</summary>
    public class ToolTipTitleItem : BaseToolTipItem
    {
    }

    /// <summary>A line of text of a super tool tip.</summary>
    public class ToolTipItem : BaseToolTipItem
    {
    }

    /// <summary>A separating line of a super tool tip.</summary>
    public class ToolTipSeparatorItem : BaseToolTipItem
    {
        internal override string GetPlainText()
        {
            return "——————";
        }
    }

    /// <summary>A tool tip of several entries (title, lines, separators).</summary>
    public class SuperToolTip
    {
        public List<BaseToolTipItem> Items { get; } = new List<BaseToolTipItem>();

        /// <summary>The entries as plain text, one a line.</summary>
        public override string ToString()
        {
            return string.Join(Environment.NewLine, Items.Select(i => i.GetPlainText()));
        }
    }

    /// <summary>The tip to show for an object under the mouse: the object, a plain text and a super tip.</summary>
    public class ToolTipControlInfo
    {
        public ToolTipControlInfo(object obj, string text)
        {
            Object = obj;
            Text = text;
        }

        public object Object { get; }
        public string Text { get; set; }
        public SuperToolTip SuperTip { get; set; }
    }

    public delegate void ToolTipControllerGetActiveObjectInfoEventHandler(object sender, ToolTipControllerGetActiveObjectInfoEventArgs e);

    /// <summary>Asks which tip to show at a point of a control (Info null: none).</summary>
    public class ToolTipControllerGetActiveObjectInfoEventArgs : EventArgs
    {
        public ToolTipControllerGetActiveObjectInfoEventArgs(Control selectedControl, Point controlMousePosition)
        {
            SelectedControl = selectedControl;
            ControlMousePosition = controlMousePosition;
        }

        public Control SelectedControl { get; }
        public Point ControlMousePosition { get; }
        public ToolTipControlInfo Info { get; set; }
    }

    public delegate void ToolTipControllerBeforeShowEventHandler(object sender, ToolTipControllerShowEventArgs e);

    /// <summary>The tip about to be shown: its text may still be changed.</summary>
    public class ToolTipControllerShowEventArgs : EventArgs
    {
        public ToolTipControllerShowEventArgs(Control selectedControl, string toolTip, SuperToolTip superTip)
        {
            SelectedControl = selectedControl;
            ToolTip = toolTip;
            SuperTip = superTip;
        }

        public Control SelectedControl { get; }
        public string ToolTip { get; set; }
        public SuperToolTip SuperTip { get; set; }
    }

    public delegate void ToolTipControllerCalcSizeEventHandler(object sender, ToolTipControllerCalcSizeEventArgs e);

    /// <summary>The size of the tip window about to be shown.</summary>
    public class ToolTipControllerCalcSizeEventArgs : EventArgs
    {
        public ToolTipControllerCalcSizeEventArgs(Size size)
        {
            Size = size;
        }

        public Size Size { get; set; }
    }

    public delegate void ToolTipControllerCustomDrawEventHandler(object sender, ToolTipControllerCustomDrawEventArgs e);

    /// <summary>The tip being drawn; Handled: the handler drew it.</summary>
    public class ToolTipControllerCustomDrawEventArgs : EventArgs
    {
        public ToolTipControllerCustomDrawEventArgs(Graphics graphics, Rectangle bounds)
        {
            Graphics = graphics;
            Bounds = bounds;
        }

        public Graphics Graphics { get; }
        public Rectangle Bounds { get; }
        public bool Handled { get; set; }
    }

    public partial class ToolTipController
    {
        private Control shownFor;
        private string shownText;

        public ToolTipController()
        {
            Initialize();
        }

        public ToolTipController(IContainer container) : base(container)
        {
            Initialize();
        }

        private void Initialize()
        {
            OwnerDraw = true;
            Draw += OnDrawTip;
            Popup += OnPopupTip;
        }

        public ToolTipType ToolTipType { get; set; }

        public event ToolTipControllerGetActiveObjectInfoEventHandler GetActiveObjectInfo;
        public event ToolTipControllerBeforeShowEventHandler BeforeShow;
        public event ToolTipControllerCalcSizeEventHandler CalcSize;
        public event ToolTipControllerCustomDrawEventHandler CustomDraw;

        /// <summary>Follows the mouse over the control: asks for the tip at each point and shows it.</summary>
        public void Attach(Control control)
        {
            control.MouseMove += (sender, e) => ShowAt(control, e.Location);
            control.MouseLeave += (sender, e) => HideTip(control);
        }

        private void ShowAt(Control control, Point point)
        {
            var args = new ToolTipControllerGetActiveObjectInfoEventArgs(control, point);
            GetActiveObjectInfo?.Invoke(this, args);
            if (args.Info == null)
            {
                HideTip(control);
                return;
            }
            var show = new ToolTipControllerShowEventArgs(control, args.Info.SuperTip != null ? args.Info.SuperTip.ToString() : args.Info.Text, args.Info.SuperTip);
            BeforeShow?.Invoke(this, show);
            if (show.ToolTip == shownText && control == shownFor)
                return;
            shownFor = control;
            shownText = show.ToolTip;
            Show(show.ToolTip, control, point.X + 16, point.Y + 16, AutoPopDelay);
        }

        private void HideTip(Control control)
        {
            if (shownFor == null)
                return;
            Hide(control);
            shownFor = null;
            shownText = null;
        }

        private void OnPopupTip(object sender, PopupEventArgs e)
        {
            var args = new ToolTipControllerCalcSizeEventArgs(e.ToolTipSize);
            CalcSize?.Invoke(this, args);
            e.ToolTipSize = args.Size;
        }

        private void OnDrawTip(object sender, DrawToolTipEventArgs e)
        {
            var args = new ToolTipControllerCustomDrawEventArgs(e.Graphics, e.Bounds);
            CustomDraw?.Invoke(this, args);
            if (args.Handled)
                return;
            e.DrawBackground();
            e.DrawBorder();
            e.DrawText();
        }
    }
}

namespace DevExpress.Utils.Drawing
{
    /// <summary>The graphics a handler draws with, and the brushes it hands out (one per colour).</summary>
    public class GraphicsCache
    {
        private readonly Dictionary<Color, SolidBrush> brushes = new Dictionary<Color, SolidBrush>();

        public GraphicsCache(Graphics graphics)
        {
            Graphics = graphics;
        }

        public Graphics Graphics { get; }

        public SolidBrush GetSolidBrush(Color color)
        {
            SolidBrush brush;
            if (!brushes.TryGetValue(color, out brush))
                brushes[color] = brush = new SolidBrush(color);
            return brush;
        }
    }

    /// <summary>What an element is drawn with: its graphics, bounds and appearance.</summary>
    public class ObjectInfoArgs
    {
        public ObjectInfoArgs(GraphicsCache cache, Rectangle bounds, AppearanceObject appearance)
        {
            Cache = cache;
            Bounds = bounds;
            Appearance = appearance;
        }

        public GraphicsCache Cache { get; }
        public Rectangle Bounds { get; }
        public AppearanceObject Appearance { get; }
    }

    /// <summary>Draws an element the default way: its background and border.</summary>
    public class ObjectPainter
    {
        public virtual void DrawObject(ObjectInfoArgs info)
        {
            Color back = info.Appearance.BackColor.IsEmpty ? SystemColors.Control : info.Appearance.BackColor;
            info.Cache.Graphics.FillRectangle(info.Cache.GetSolidBrush(back), info.Bounds);
            ControlPaint.DrawBorder(info.Cache.Graphics, info.Bounds, SystemColors.ControlDark, ButtonBorderStyle.Solid);
        }
    }
}

namespace DevExpress.Data
{
    /// <summary>How a summary adds up its column.</summary>
    public enum SummaryItemType
    {
        Sum,
        Min,
        Max,
        Count,
        Average,
        Custom,
        None
    }

    public delegate void RowDeletingEventHandler(object sender, RowDeletingEventArgs e);

    /// <summary>A row about to be deleted; Cancel keeps it.</summary>
    public class RowDeletingEventArgs : CancelEventArgs
    {
        public RowDeletingEventArgs(int rowHandle, object row)
        {
            RowHandle = rowHandle;
            Row = row;
        }

        public int RowHandle { get; }
        public object Row { get; }
    }
}

namespace DevExpress.XtraEditors
{
    /// <summary>Where the picture of an editor button stands.</summary>
    public enum ImageLocation
    {
        Default,
        MiddleCenter,
        MiddleLeft,
        MiddleRight
    }
}

namespace DevExpress.XtraEditors.Controls
{
    /// <summary>The kind of an editor button (its default picture).</summary>
    public enum ButtonPredefines
    {
        Ellipsis,
        Glyph,
        Combo,
        Delete,
        Plus,
        Minus
    }

    /// <summary>Whether the text of a button editor may be typed in.</summary>
    public enum TextEditStyles
    {
        Standard,
        DisableTextEditor,
        HideTextEditor
    }

    public delegate void InvalidValueExceptionEventHandler(object sender, InvalidValueExceptionEventArgs e);

    /// <summary>A value entered in a cell was refused: the text shown to the user.</summary>
    public class InvalidValueExceptionEventArgs : EventArgs
    {
        public InvalidValueExceptionEventArgs(string errorText, object value)
        {
            ErrorText = errorText;
            Value = value;
        }

        public string ErrorText { get; set; }
        public object Value { get; }
    }

    public partial class EditorButton
    {
        public EditorButton()
        {
        }

        public EditorButton(ButtonPredefines kind, string caption, int width, bool enabled, bool visible, bool isLeft, DevExpress.XtraEditors.ImageLocation imageLocation, Image image, KeyShortcut shortcut, AppearanceObject appearance, string toolTip, object tag, SuperToolTip superTip, bool enableImageTransparency)
        {
            Kind = kind;
            Caption = caption;
            Width = width;
            Enabled = enabled;
            Visible = visible;
            IsLeft = isLeft;
            Image = image;
            Shortcut = shortcut;
            ToolTip = toolTip;
            Tag = tag;
        }

        public ButtonPredefines Kind { get; set; } = ButtonPredefines.Ellipsis;
        public int Width { get; set; } = -1;
        public bool Enabled { get; set; } = true;
        public bool Visible { get; set; } = true;
        public bool IsLeft { get; set; }
        public Image Image { get; set; }
        public KeyShortcut Shortcut { get; set; }
        public string ToolTip { get; set; }

        /// <summary>The place of the button among its editor's buttons (-1: in none).</summary>
        public int Index
        {
            get { return Collection == null ? -1 : Collection.IndexOf(this); }
        }

        internal EditorButtonCollection Collection { get; set; }
    }

    public partial class EditorButtonCollection
    {
        public void AddRange(EditorButton[] buttons)
        {
            foreach (EditorButton button in buttons)
                Add(button);
        }

        protected override void InsertItem(int index, EditorButton item)
        {
            item.Collection = this;
            base.InsertItem(index, item);
        }
    }
}

namespace DevExpress.XtraEditors.Repository
{
    public partial class RepositoryItem : ISupportInitialize
    {
        public string Name { get; set; }

        public bool AutoHeight { get; set; } = true;

        public void BeginInit()
        {
        }

        public void EndInit()
        {
        }
    }

    public partial class RepositoryItemButtonEdit
    {
        public TextEditStyles TextEditStyle { get; set; }

        /// <summary>Raised when one of the buttons is clicked (with ButtonPressed).</summary>
        public event ButtonPressedEventHandler ButtonClick
        {
            add { ButtonPressed += value; }
            remove { ButtonPressed -= value; }
        }
    }

    /// <summary>The editors the columns of a grid use.</summary>
    public class RepositoryItemCollection : Collection<RepositoryItem>
    {
        public void AddRange(RepositoryItem[] items)
        {
            foreach (RepositoryItem item in items)
                Add(item);
        }
    }
}

namespace DevExpress.XtraGrid
{
    /// <summary>How a column sorts its cells.</summary>
    public enum ColumnSortMode
    {
        Default,
        Value,
        DisplayText,
        Custom
    }

    /// <summary>A level of the grid's master-detail tree: the view a relation of the rows is shown in.</summary>
    public class GridLevelNode
    {
        public BaseView LevelTemplate { get; set; }
        public string RelationName { get; set; }
    }

    /// <summary>The levels of the grid's master-detail tree.</summary>
    public class GridLevelNodeCollection : Collection<GridLevelNode>
    {
        public void AddRange(GridLevelNode[] nodes)
        {
            foreach (GridLevelNode node in nodes)
                Add(node);
        }
    }

    /// <summary>The master-detail tree of a grid.</summary>
    public class GridLevelTree
    {
        public GridLevelNodeCollection Nodes { get; } = new GridLevelNodeCollection();
    }

    /// <summary>The views a grid holds besides its main view.</summary>
    public class ViewRepositoryCollection : Collection<BaseView>
    {
        public void AddRange(BaseView[] views)
        {
            foreach (BaseView view in views)
                Add(view);
        }
    }

    /// <summary>A summary of a column within each group of rows (e.g. the sum).</summary>
    public class GridGroupSummaryItem
    {
        public GridGroupSummaryItem(DevExpress.Data.SummaryItemType summaryType, string fieldName, GridColumn showInGroupColumnFooter, string displayFormat)
        {
            SummaryType = summaryType;
            FieldName = fieldName;
            ShowInGroupColumnFooter = showInGroupColumnFooter;
            DisplayFormat = displayFormat;
        }

        public DevExpress.Data.SummaryItemType SummaryType { get; }
        public string FieldName { get; }
        public GridColumn ShowInGroupColumnFooter { get; }
        public string DisplayFormat { get; }
    }

    /// <summary>The group summaries of a view.</summary>
    public class GridGroupSummaryItemCollection : Collection<GridGroupSummaryItem>
    {
    }

    public delegate void ViewOperationEventHandler(object sender, ViewOperationEventArgs e);

    /// <summary>A view the grid created or registered.</summary>
    public class ViewOperationEventArgs : EventArgs
    {
        public ViewOperationEventArgs(BaseView view)
        {
            View = view;
        }

        public BaseView View { get; }
    }

    public partial class GridControl : ISupportInitialize
    {
        /// <summary>The handle of no row.</summary>
        public const int InvalidRowHandle = int.MinValue;

        private BaseView mainView;
        private object dataSource;
        private DevExpress.Utils.ToolTipController toolTipController;

        public GridControl()
        {
            View = System.Windows.Forms.View.Details;
            FullRowSelect = true;
            HideSelection = false;
            MultiSelect = false;
            OwnerDraw = true;
            DrawColumnHeader += (sender, e) => e.DrawDefault = true;
            DrawSubItem += (sender, e) => { var view = mainView as ColumnView; if (view != null) view.DrawCell(e); else e.DrawDefault = true; };
            MouseDown += (sender, e) => { var view = mainView as ColumnView; if (view != null) view.OnGridMouseDown(e.Location); };
        }

        /// <summary>The view that shows the rows.</summary>
        public BaseView MainView
        {
            get { return mainView; }
            set
            {
                mainView = value;
                if (value != null)
                {
                    value.GridControl = this;
                    ViewRegistered?.Invoke(this, new ViewOperationEventArgs(value));
                }
            }
        }

        /// <summary>The rows (a list); setting it shows them.</summary>
        public object DataSource
        {
            get { return dataSource; }
            set
            {
                dataSource = value;
                RefreshDataSource();
            }
        }

        public RepositoryItemCollection RepositoryItems { get; } = new RepositoryItemCollection();

        public ViewRepositoryCollection ViewCollection { get; } = new ViewRepositoryCollection();

        public GridLevelTree LevelTree { get; } = new GridLevelTree();

        /// <summary>The main view and the other views of the grid.</summary>
        public IEnumerable<BaseView> Views
        {
            get { return (mainView == null ? Enumerable.Empty<BaseView>() : new[] { mainView }).Concat(ViewCollection.Where(v => v != mainView)); }
        }

        /// <summary>Shows the tips of the controller over the grid's cells.</summary>
        public DevExpress.Utils.ToolTipController ToolTipController
        {
            get { return toolTipController; }
            set
            {
                toolTipController = value;
                if (value != null)
                    value.Attach(this);
            }
        }

        public event ViewOperationEventHandler ViewRegistered;

        /// <summary>Shows the rows of the data source again.</summary>
        public void RefreshDataSource()
        {
            var view = mainView as ColumnView;
            if (view != null)
                view.RefreshData();
        }

        /// <summary>Shows the print preview of the grid: its columns and rows, page by page.</summary>
        public void ShowRibbonPrintPreview()
        {
            var view = mainView as ColumnView;
            if (view == null)
                return;
            List<GridColumn> columns = view.GetShownColumns();
            int row = 0;
            using (var document = new PrintDocument())
            using (var preview = new PrintPreviewDialog { Document = document })
            {
                document.BeginPrint += (sender, e) => row = 0;
                document.PrintPage += (sender, e) =>
                {
                    float y = e.MarginBounds.Top;
                    float width = (float)e.MarginBounds.Width / Math.Max(1, columns.Count);
                    float height = Font.GetHeight(e.Graphics) + 4;
                    using (var bold = new Font(Font, FontStyle.Bold))
                        for (int c = 0; c < columns.Count; c++)
                            e.Graphics.DrawString(columns[c].Caption, bold, Brushes.Black, new RectangleF(e.MarginBounds.Left + c * width, y, width, height));
                    y += height;
                    for (; row < view.RowCount && y + height <= e.MarginBounds.Bottom; row++, y += height)
                        for (int c = 0; c < columns.Count; c++)
                            e.Graphics.DrawString(view.GetRowCellDisplayText(row, columns[c]), Font, Brushes.Black, new RectangleF(e.MarginBounds.Left + c * width, y, width, height));
                    e.HasMorePages = row < view.RowCount;
                };
                preview.ShowDialog(FindForm());
            }
        }

        public void BeginInit()
        {
        }

        public void EndInit()
        {
        }
    }
}

namespace DevExpress.XtraGrid.Columns
{
    /// <summary>What the user may do with a column.</summary>
    public class OptionsColumn
    {
        public DefaultBoolean AllowGroup { get; set; } = DefaultBoolean.Default;
        public DefaultBoolean AllowSort { get; set; } = DefaultBoolean.Default;
        public bool AllowMove { get; set; } = true;
        public DefaultBoolean Printable { get; set; } = DefaultBoolean.Default;
    }

    public partial class GridColumn
    {
        /// <summary>The header text.</summary>
        public string Caption
        {
            get { return Text; }
            set { Text = value; }
        }

        /// <summary>The member of the row the column shows.</summary>
        public string FieldName { get; set; } = string.Empty;

        public bool Visible { get; set; }

        public int VisibleIndex { get; set; } = -1;

        /// <summary>The editor of the column's cells.</summary>
        public RepositoryItem ColumnEdit { get; set; }

        public OptionsColumn OptionsColumn { get; } = new OptionsColumn();

        public ShowButtonModeEnum ShowButtonMode { get; set; }

        public AppearanceObject AppearanceHeader { get; } = new AppearanceObject();

        public DevExpress.XtraGrid.ColumnSortMode SortMode { get; set; }
    }

    /// <summary>The columns of a view.</summary>
    public class GridColumnCollection : Collection<GridColumn>
    {
        public void AddRange(GridColumn[] columns)
        {
            foreach (GridColumn column in columns)
                Add(column);
        }
    }
}

namespace DevExpress.XtraGrid.Views.Base
{
    /// <summary>When the buttons of a cell editor are shown.</summary>
    public enum ShowButtonModeEnum
    {
        Default,
        ShowAlways,
        ShowForFocusedRow,
        ShowForFocusedCell,
        ShowOnlyInEditor
    }

    public delegate void RowObjectCustomDrawEventHandler(object sender, RowObjectCustomDrawEventArgs e);

    /// <summary>A row element (footer) being drawn; Handled: the handler drew it.</summary>
    public class RowObjectCustomDrawEventArgs : EventArgs
    {
        public RowObjectCustomDrawEventArgs(GraphicsCache cache, Rectangle bounds, AppearanceObject appearance, ObjectPainter painter)
        {
            Cache = cache;
            Bounds = bounds;
            Appearance = appearance;
            Painter = painter;
            Info = new ObjectInfoArgs(cache, bounds, appearance);
        }

        public GraphicsCache Cache { get; }
        public Graphics Graphics { get { return Cache.Graphics; } }
        public Rectangle Bounds { get; }
        public AppearanceObject Appearance { get; }
        public ObjectPainter Painter { get; }
        public ObjectInfoArgs Info { get; }
        public bool Handled { get; set; }
    }

    public delegate void ValidateRowEventHandler(object sender, ValidateRowEventArgs e);

    /// <summary>A row whose edits are about to be kept; Valid false keeps the user on it.</summary>
    public class ValidateRowEventArgs : EventArgs
    {
        public ValidateRowEventArgs(int rowHandle, object row)
        {
            RowHandle = rowHandle;
            Row = row;
        }

        public int RowHandle { get; }
        public object Row { get; }
        public bool Valid { get; set; } = true;
        public string ErrorText { get; set; }
    }

    public partial class RowCellCustomDrawEventArgs
    {
        /// <summary>The colours and font the cell is drawn with.</summary>
        public AppearanceObject Appearance { get; } = new AppearanceObject();
    }

    public partial class BaseView : ISupportInitialize
    {
        public string Name { get; set; }

        /// <summary>True for a view that shows the detail rows of a master row.</summary>
        public bool IsDetailView { get; internal set; }

        /// <summary>True when the grid has the focus and shows this view as its main view.</summary>
        public bool IsFocusedView
        {
            get { return GridControl != null && GridControl.ContainsFocus && GridControl.MainView == this; }
        }

        /// <summary>The grid the view belongs to, which holds the grid's views (Views).</summary>
        public GridControl ViewRepository
        {
            get { return GridControl; }
        }

        public void BeginInit()
        {
        }

        public void EndInit()
        {
        }
    }

    public partial class ColumnView
    {
        private GridColumn focusedColumn;
        private bool refreshing;

        public GridColumnCollection Columns { get; } = new GridColumnCollection();

        public event RowCellCustomDrawEventHandler CustomDrawCell;
        public event CancelEventHandler ShowingEditor;
        public event InvalidValueExceptionEventHandler InvalidValueException;
        public event CustomRowCellEditEventHandler CustomRowCellEditForEditing;
        public event DevExpress.Data.RowDeletingEventHandler RowDeleting;
        public event ValidateRowEventHandler ValidateRow;

        private IList Rows
        {
            get { return GridControl == null ? null : GridControl.DataSource as IList; }
        }

        /// <summary>The number of rows.</summary>
        public int RowCount
        {
            get { return Rows == null ? 0 : Rows.Count; }
        }

        /// <summary>The row of the handle (null: no such row).</summary>
        public object GetRow(int rowHandle)
        {
            IList rows = Rows;
            return rows != null && rowHandle >= 0 && rowHandle < rows.Count ? rows[rowHandle] : null;
        }

        public int GetDataSourceRowIndex(int rowHandle)
        {
            return rowHandle;
        }

        public int GetRowHandle(int dataSourceIndex)
        {
            return dataSourceIndex < 0 ? GridControl.InvalidRowHandle : dataSourceIndex;
        }

        /// <summary>The selected row (InvalidRowHandle: none).</summary>
        public int FocusedRowHandle
        {
            get { return GridControl == null || GridControl.SelectedIndices.Count == 0 ? GridControl.InvalidRowHandle : GridControl.SelectedIndices[0]; }
            set
            {
                if (GridControl == null)
                    return;
                GridControl.SelectedIndices.Clear();
                if (value >= 0 && value < GridControl.Items.Count)
                {
                    GridControl.Items[value].Selected = true;
                    GridControl.Items[value].Focused = true;
                }
            }
        }

        /// <summary>The column of the cell last clicked.</summary>
        public GridColumn FocusedColumn
        {
            get { return focusedColumn ?? GetShownColumns().FirstOrDefault(); }
            set { focusedColumn = value; }
        }

        public object GetFocusedRow()
        {
            return GetRow(FocusedRowHandle);
        }

        public object GetFocusedValue()
        {
            return FocusedColumn == null ? null : GetRowCellValue(FocusedRowHandle, FocusedColumn);
        }

        /// <summary>The value of the row's member the column shows.</summary>
        public object GetRowCellValue(int rowHandle, GridColumn column)
        {
            object row = GetRow(rowHandle);
            if (row == null || column == null || string.IsNullOrEmpty(column.FieldName))
                return null;
            PropertyDescriptor property = TypeDescriptor.GetProperties(row)[column.FieldName];
            return property == null ? null : property.GetValue(row);
        }

        public string GetRowCellDisplayText(int rowHandle, GridColumn column)
        {
            return Convert.ToString(GetRowCellValue(rowHandle, column));
        }

        /// <summary>False: the stand-in edits no cell in place.</summary>
        public bool IsEditing
        {
            get { return false; }
        }

        /// <summary>The visible columns left to right.</summary>
        internal virtual List<GridColumn> GetShownColumns()
        {
            return Columns.Where(c => c.Visible).OrderBy(c => c.VisibleIndex < 0 ? int.MaxValue : c.VisibleIndex).ToList();
        }

        /// <summary>Shows the rows of the grid's data source again, with the visible columns.</summary>
        public void RefreshData()
        {
            if (GridControl == null || GridControl.MainView != this || refreshing)
                return;
            refreshing = true;
            try
            {
                int focused = FocusedRowHandle;
                List<GridColumn> columns = GetShownColumns();
                GridControl.BeginUpdate();
                GridControl.Items.Clear();
                GridControl.Columns.Clear();
                foreach (GridColumn column in columns)
                    GridControl.Columns.Add(column);
                for (int row = 0; row < RowCount; row++)
                    GridControl.Items.Add(CreateItem(row, columns));
                GridControl.EndUpdate();
                FocusedRowHandle = Math.Min(focused, RowCount - 1);
            }
            finally
            {
                refreshing = false;
            }
        }

        private ListViewItem CreateItem(int row, List<GridColumn> columns)
        {
            var item = new ListViewItem(columns.Count == 0 ? string.Empty : GetRowCellDisplayText(row, columns[0]));
            for (int c = 1; c < columns.Count; c++)
                item.SubItems.Add(GetRowCellDisplayText(row, columns[c]));
            return item;
        }

        /// <summary>Shows the row again.</summary>
        public void RefreshRow(int rowHandle)
        {
            if (GridControl == null || rowHandle < 0 || rowHandle >= GridControl.Items.Count || rowHandle >= RowCount)
                return;
            List<GridColumn> columns = GetShownColumns();
            ListViewItem item = GridControl.Items[rowHandle];
            for (int c = 0; c < columns.Count && c < item.SubItems.Count; c++)
                item.SubItems[c].Text = GetRowCellDisplayText(rowHandle, columns[c]);
        }

        /// <summary>Deletes the row from the data source unless a RowDeleting handler cancels.</summary>
        public void DeleteRow(int rowHandle)
        {
            object row = GetRow(rowHandle);
            IList rows = Rows;
            if (row == null || rows.IsFixedSize || rows.IsReadOnly)
                return;
            var args = new DevExpress.Data.RowDeletingEventArgs(rowHandle, row);
            RowDeleting?.Invoke(this, args);
            if (args.Cancel)
                return;
            rows.RemoveAt(rowHandle);
            RefreshData();
        }

        /// <summary>Asks for a text and selects the first row after the focused one that shows it (searching from the top again).</summary>
        public void ShowFindPanel()
        {
            if (GridControl == null)
                return;
            using (var form = new Form { Text = "Find", FormBorderStyle = FormBorderStyle.FixedDialog, MinimizeBox = false, MaximizeBox = false, ShowInTaskbar = false, StartPosition = FormStartPosition.CenterParent, ClientSize = new Size(300, 34) })
            {
                var text = new TextBox { Location = new Point(6, 6), Width = 200 };
                var find = new Button { Text = "Find", Location = new Point(212, 4), DialogResult = DialogResult.OK };
                form.Controls.Add(text);
                form.Controls.Add(find);
                form.AcceptButton = find;
                if (form.ShowDialog(GridControl.FindForm()) != DialogResult.OK || text.Text.Length == 0)
                    return;
                List<GridColumn> columns = GetShownColumns();
                for (int step = 1; step <= RowCount; step++)
                {
                    int row = (Math.Max(FocusedRowHandle, -1) + step) % RowCount;
                    if (columns.Any(c => GetRowCellDisplayText(row, c).IndexOf(text.Text, StringComparison.CurrentCultureIgnoreCase) >= 0))
                    {
                        FocusedRowHandle = row;
                        GridControl.EnsureVisible(row);
                        return;
                    }
                }
            }
        }

        /// <summary>Sizes the columns to their contents.</summary>
        public void BestFitColumns(bool fast)
        {
            if (GridControl != null && GridControl.Items.Count > 0)
                GridControl.AutoResizeColumns(ColumnHeaderAutoResizeStyle.ColumnContent);
        }

        internal void OnGridMouseDown(Point point)
        {
            ListViewHitTestInfo hit = GridControl.HitTest(point);
            if (hit.Item == null || hit.SubItem == null)
                return;
            int index = hit.Item.SubItems.IndexOf(hit.SubItem);
            List<GridColumn> columns = GetShownColumns();
            if (index >= 0 && index < columns.Count)
                focusedColumn = columns[index];
        }

        /// <summary>Draws a cell: the CustomDrawCell handlers first, then (unless handled) its background and text.</summary>
        internal void DrawCell(DrawListViewSubItemEventArgs e)
        {
            List<GridColumn> columns = GetShownColumns();
            GridColumn column = e.ColumnIndex < columns.Count ? columns[e.ColumnIndex] : null;
            var args = new RowCellCustomDrawEventArgs(e.Graphics, e.Bounds, e.ItemIndex, column, GetRowCellValue(e.ItemIndex, column));
            args.Appearance.Font = GridControl.Font;
            if (e.Item.Selected)
            {
                args.Appearance.BackColor = SystemColors.Highlight;
                args.Appearance.ForeColor = SystemColors.HighlightText;
            }
            if (column != null)
                CustomDrawCell?.Invoke(this, args);
            if (args.Handled)
                return;
            if (!args.Appearance.BackColor.IsEmpty)
                using (var back = new SolidBrush(args.Appearance.BackColor))
                    e.Graphics.FillRectangle(back, e.Bounds);
            else
                e.DrawBackground();
            using (var fore = new SolidBrush(args.Appearance.ForeColor))
            using (StringFormat format = (column != null ? column.AppearanceHeader : args.Appearance).GetStringFormat())
            {
                format.Alignment = StringAlignment.Near;
                e.Graphics.DrawString(e.SubItem.Text, args.Appearance.Font, fore, e.Bounds, format);
            }
        }
    }
}

namespace DevExpress.XtraGrid.Views.Grid
{
    public delegate void CustomRowCellEditEventHandler(object sender, CustomRowCellEditEventArgs e);

    /// <summary>The editor a cell is about to be edited with; a handler may set another.</summary>
    public class CustomRowCellEditEventArgs : EventArgs
    {
        public CustomRowCellEditEventArgs(int rowHandle, GridColumn column, RepositoryItem repositoryItem)
        {
            RowHandle = rowHandle;
            Column = column;
            RepositoryItem = repositoryItem;
        }

        public int RowHandle { get; }
        public GridColumn Column { get; }
        public RepositoryItem RepositoryItem { get; set; }
    }

    public delegate void CustomMasterRowEventHandler(object sender, CustomMasterRowEventArgs e);

    /// <summary>A master row whose detail (relation) was expanded or collapsed.</summary>
    public class CustomMasterRowEventArgs : EventArgs
    {
        public CustomMasterRowEventArgs(int rowHandle, int relationIndex)
        {
            RowHandle = rowHandle;
            RelationIndex = relationIndex;
        }

        public int RowHandle { get; }
        public int RelationIndex { get; }
    }

    /// <summary>What a grid view lets the user do with rows.</summary>
    public class GridOptionsBehavior
    {
        public DefaultBoolean AllowAddRows { get; set; } = DefaultBoolean.Default;
        public DefaultBoolean AllowDeleteRows { get; set; } = DefaultBoolean.Default;
    }

    /// <summary>How a grid view shows the detail rows of a master row.</summary>
    public class GridOptionDetail
    {
        public bool ShowDetailTabs { get; set; } = true;
    }

    public partial class GridOptionsView
    {
        public bool ShowGroupPanel { get; set; } = true;
        public bool ShowFooter { get; set; }
    }

    public partial class GridView
    {
        public GridOptionsView OptionsView { get; } = new GridOptionsView();
        public GridOptionsBehavior OptionsBehavior { get; } = new GridOptionsBehavior();
        public GridOptionDetail OptionsDetail { get; } = new GridOptionDetail();
        public GridGroupSummaryItemCollection GroupSummary { get; } = new GridGroupSummaryItemCollection();

        public event RowObjectCustomDrawEventHandler CustomDrawFooter;
        public event CustomMasterRowEventHandler MasterRowExpanded;
        public event EventHandler EndGrouping;

        /// <summary>The grouped columns: none (the stand-in does not group rows).</summary>
        public ReadOnlyCollection<GridColumn> GroupedColumns
        {
            get { return new ReadOnlyCollection<GridColumn>(new List<GridColumn>()); }
        }

        /// <summary>Expands every group (the stand-in shows all rows, ungrouped).</summary>
        public void ExpandAllGroups()
        {
        }

        /// <summary>The detail view open under the master row: none (the stand-in shows no detail views).</summary>
        public BaseView GetDetailView(int rowHandle, int relationIndex)
        {
            return null;
        }

        /// <summary>Closes the detail of the master row (the stand-in shows no detail views).</summary>
        public void CollapseMasterRow(int rowHandle, int relationIndex)
        {
        }

        /// <summary>Opens the detail of the master row: the stand-in shows no detail view and only tells the MasterRowExpanded handlers.</summary>
        public void ExpandMasterRow(int rowHandle, int relationIndex)
        {
            if (GetRow(rowHandle) != null)
                MasterRowExpanded?.Invoke(this, new CustomMasterRowEventArgs(rowHandle, relationIndex));
        }

        /// <summary>What is at the point of the grid: a cell (its row and column) or nothing.</summary>
        public GridHitInfo CalcHitInfo(Point point)
        {
            var info = new GridHitInfo { View = this };
            if (GridControl == null)
                return info;
            ListViewHitTestInfo hit = GridControl.HitTest(point);
            if (hit.Item == null || hit.SubItem == null)
                return info;
            int index = hit.Item.SubItems.IndexOf(hit.SubItem);
            List<GridColumn> columns = GetShownColumns();
            if (index < 0 || index >= columns.Count)
                return info;
            info.HitTest = GridHitTest.RowCell;
            info.RowHandle = hit.Item.Index;
            info.Column = columns[index];
            return info;
        }
    }
}

namespace DevExpress.XtraGrid.Views.Grid.ViewInfo
{
    /// <summary>What a point of a grid view is over.</summary>
    public enum GridHitTest
    {
        None,
        RowCell,
        Column,
        Row,
        Footer
    }

    /// <summary>The element at a point of a grid view: its kind, row and column.</summary>
    public partial class GridHitInfo
    {
        public GridHitTest HitTest { get; internal set; } = GridHitTest.None;
        public int RowHandle { get; internal set; } = GridControl.InvalidRowHandle;
        public GridColumn Column { get; internal set; }
    }
}

namespace DevExpress.XtraGrid.Views.BandedGrid
{
    /// <summary>The bands of a banded view.</summary>
    public class GridBandCollection : Collection<GridBand>
    {
        public void AddRange(GridBand[] bands)
        {
            foreach (GridBand band in bands)
                Add(band);
        }
    }

    public partial class GridBand
    {
        public string Name { get; set; }
        public int VisibleIndex { get; set; } = -1;
        public int Width { get; set; }
        public AppearanceObject AppearanceHeader { get; } = new AppearanceObject();

        /// <summary>The bands under this band.</summary>
        public GridBandCollection Children { get; } = new GridBandCollection();

        /// <summary>The visible columns of the band and of the bands under it, left to right.</summary>
        internal IEnumerable<GridColumn> GetShownColumns()
        {
            foreach (BandedGridColumn column in Columns.Where(c => c.Visible).OrderBy(c => c.ColVIndex))
                yield return column;
            foreach (GridBand child in Children.OrderBy(b => b.VisibleIndex < 0 ? int.MaxValue : b.VisibleIndex))
                foreach (GridColumn column in child.GetShownColumns())
                    yield return column;
        }
    }

    public partial class BandedGridColumn
    {
        /// <summary>The place of the column within its band.</summary>
        public int ColVIndex { get; set; }
    }

    public partial class BandedGridView
    {
        /// <summary>The visible columns: band by band (in band order), each band's in ColVIndex order, then the others.</summary>
        internal override List<GridColumn> GetShownColumns()
        {
            var result = new List<GridColumn>();
            foreach (GridBand band in Bands.OrderBy(b => b.VisibleIndex < 0 ? int.MaxValue : b.VisibleIndex))
                result.AddRange(band.GetShownColumns());
            result.AddRange(base.GetShownColumns().Where(c => !result.Contains(c)));
            return result;
        }
    }
}
