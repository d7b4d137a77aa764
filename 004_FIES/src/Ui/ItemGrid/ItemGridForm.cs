/*
 * Shows a grid page with a fixed 14-column header and, below it, one split-ratio panel for each
 * budget entry of the data context. BuildNode adds a title and five binding argument lists to the
 * base result. While needsRebuild is set, as the constructor leaves it, RefreshState pairs each
 * budget entry with an item node, creating one if none matches, and stacks a bound panel for each
 * node above a spacer row. InitializeComponent must run before RefreshState, because it creates
 * the tables and the spacer that RefreshState fills. The two CellPaint handlers draw the grid
 * lines.
 */
using System;
using System.Linq;
using System.Windows.Forms;
using System.Drawing;
using App.Actions;
using Protect_System;

namespace Ui.ItemGrid
{
    public partial class ItemGridForm : App.Shortcuts.PageBinding
    {
        /// <summary>
        /// The page's entity cast to DataContext; the cast throws if GetEntity returns some other
        /// type.
        /// </summary>
        private DataContext Context
        {
            get
            {
                return (DataContext)this.GetEntity();
            }
        }

        // 构造
        public ItemGridForm()
        {
            // 变更标识
            this.needsRebuild = true;
            this.components = null;
            // 初始化控件
            InitializeComponent();
        }
        
        #region 界面关联操作

        // 重建数据表
        protected override void BindControls()
        {
        }

        public override NodeCollections.BindingResult BuildNode(ActionContext context)
        {
            NodeCollections.BindingResult result = base.BuildNode(context);
            // 标题
            Collections2.ArgumentList title = TextArgumentFactory
                .Create(string.Format(StringTable.Get(684), StringTable.Get(685), StringTable.Get(686), StringTable.Get(88)));
            result.Add(title);
            // first through fifth all refer to the same result object, so every list after the
            // title is appended to the one result returned at the end.
            NodeCollections.BindingResult first = result;
            first.Add(new Collections2.ArgumentList(new NodeFlags.ArgumentValue[]
                {
                    DataContext.Self,
                    ItemNode.Code
                }));
            NodeCollections.BindingResult second = result;
            second.Add(new Collections2.ArgumentList(new NodeFlags.ArgumentValue[]
                {
                    DataContext.Self,
                    ItemNode.Name,
                    NodeKinds.BindingMode.OneWay
                }));
            NodeCollections.BindingResult third = result;
            third.Add(new Collections2.ArgumentList(new NodeFlags.ArgumentValue[]
                {
                    DataContext.Self,
                    ItemNode.Amount,
                    DisplayFormat.Default,
                    ValueFormat.Number
                }));
            NodeCollections.BindingResult fourth = result;
            // The fourth and fifth lists differ only in their last value: editable mode here,
            // one-way binding in the fifth.
            fourth.Add(new Collections2.ArgumentList(new NodeFlags.ArgumentValue[]
                {
                    DataContext.Self,
                    ItemNode.Owner,
                    DataContext.Current,
                    NodeModel.BudgetNode.Period,
                    ColumnSpec.Width,
                    ColumnKind.Value,
                    EditOptions.EditMode.Editable
                }));
            NodeCollections.BindingResult fifth = result;
            fifth.Add(new Collections2.ArgumentList(new NodeFlags.ArgumentValue[]
                {
                    DataContext.Self,
                    ItemNode.Owner,
                    DataContext.Current,
                    NodeModel.BudgetNode.Period,
                    ColumnSpec.Width,
                    ColumnKind.Value,
                    NodeKinds.BindingMode.OneWay
                }));
            return result;
        }

        // 数据集变更
        public override void RefreshState()
        {
            if (this.needsRebuild)
            {
                // The flag is cleared before the loop, so later calls skip the rebuild and only
                // run the base refresh.
                this.needsRebuild = false;
                int rowIndex = 0;
                foreach (NodeModel.BudgetNode user in this.Context.GetBudget().GetEntries())
                {
                    // With the spacer already in row 0, two entries raise RowCount to 3, put
                    // panels in rows 0 and 1, and move the spacer to row 2.
                    this.contentTable.RowCount += 1;
                    NodeModel.BudgetNode user1 = user;
                    // Matches the entry by calling Equals on each node's budget node; the lambda
                    // captures user1.
                    ItemNode thread = this.Context.GetItemNodes()
                        .FirstOrDefault(ee => ((ItemNode)ee).GetBudgetNode().Equals(user1)) as ItemNode;
                    if (thread == null)
                    {
                        thread = this.Context.GetItemNodes().AddNew() as ItemNode;
                        thread.SetBudgetNode(user);
                    }
                    SplitPanels.SplitRatioPanel thread1 = new SplitPanels.SplitRatioPanel();
                    // The panel is bound by the node's position in the item list, looked up after
                    // any AddNew.
                    int nodeIndex = this.Context.GetItemNodes().IndexOf(thread);
                    thread1.SetBinding(new Collections2.ArgumentList(new NodeFlags.ArgumentValue[]
                        {
                            DataContext.Self,
                            new IndexArgument(nodeIndex)
                        }));
                    thread1.Initialize();
                    this.RegisterItem(thread1);
                    // Inserting the AutoSize style at rowIndex keeps the spacer's style last, in
                    // line with the SetRow call below that keeps the spacer in the final row.
                    this.contentTable.RowStyles.Insert(rowIndex, new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.AutoSize));
                    this.contentTable.SetRow(this.spacerPanel, this.contentTable.RowCount - 1);
                    this.contentTable.Controls.Add(thread1, 0, rowIndex);
                    contentTable.SetColumnSpan(thread1, contentTable.ColumnCount);
                    rowIndex++;
                }
            }
            base.RefreshState();
        }

        #endregion

        #region 界面元素事件委托

        void HeaderTable_CellPaint(object sender, System.Windows.Forms.TableLayoutCellPaintEventArgs e)
        {
            // Only the 24-pixel label row is drawn on: each cell gets a bottom line, and every
            // column but the first gets a left edge, so separators appear between columns but not
            // at the far left.
            if (e.Row == 0)
            {
                e.Graphics.DrawLine(Pens.Black, new Point(e.CellBounds.X, e.CellBounds.Y + e.CellBounds.Height), new Point(e.CellBounds.X + e.CellBounds.Width, e.CellBounds.Y + e.CellBounds.Height));
                if (e.Column > 0)
                {
                    e.Graphics.DrawLine(Pens.Black, new Point(e.CellBounds.X, e.CellBounds.Y), new Point(e.CellBounds.X, e.CellBounds.Y + e.CellBounds.Height));
                }
            }
        }

        void ContentTable_CellPaint(object sender, System.Windows.Forms.TableLayoutCellPaintEventArgs e)
        {
            // Skips the last two rows: with RowCount 3, only row 0 is underlined, so neither the
            // last item row nor the spacer row is underlined.
            if (e.Row < this.contentTable.RowCount - 2)
            {
                e.Graphics.DrawLine(Pens.Black, e.CellBounds.X, e.CellBounds.Y + e.CellBounds.Height, e.CellBounds.X + e.CellBounds.Width, e.CellBounds.Y + e.CellBounds.Height);
            }
        }

        #endregion

        #region 释放资源

        protected override void Dispose(bool disposing)
        {
            if (disposing && (this.components != null))
            {
                this.components.Dispose();
            }
            base.Dispose(disposing);
        }

        #endregion

        #region 界面元素

        /// <summary>
        /// The twelve Percent 100 columns share equally the width left after the 120 and 230 pixel
        /// columns. contentTable is added to rootPanel before headerTable, so WinForms docks the
        /// header at the top first and the content fills the rest.
        /// </summary>
        void InitializeComponent()
        {
            this.headerTable = new System.Windows.Forms.TableLayoutPanel();
            this.contentTable = new System.Windows.Forms.TableLayoutPanel();
            this.rootPanel = new System.Windows.Forms.Panel();
            ((System.ComponentModel.ISupportInitialize)(this.errorProvider)).BeginInit();
            this.rootPanel.SuspendLayout();
            this.SuspendLayout();
            // 
            // layout0
            // 
            this.rootPanel.Dock = System.Windows.Forms.DockStyle.Fill;
            this.rootPanel.Location = new System.Drawing.Point(0, 0);
            this.rootPanel.Name = StringTable.Get(228);
            this.rootPanel.TabIndex = 0;
            // 
            // header
            // 
            this.headerTable.ColumnCount = 14;
            this.headerTable.ColumnStyles.Clear();
            this.headerTable.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 120F));
            this.headerTable.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 230F));
            this.headerTable.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.headerTable.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.headerTable.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.headerTable.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.headerTable.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.headerTable.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.headerTable.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.headerTable.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.headerTable.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.headerTable.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.headerTable.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.headerTable.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.headerTable.CellPaint += new System.Windows.Forms.TableLayoutCellPaintEventHandler(this.HeaderTable_CellPaint);
            this.headerTable.Dock = System.Windows.Forms.DockStyle.Top;
            this.headerTable.Location = new System.Drawing.Point(0, 0);
            this.headerTable.MinimumSize = new System.Drawing.Size(1082, 25);
            this.headerTable.Size = new System.Drawing.Size(1082, 25);
            this.headerTable.Name = StringTable.Get(687);
            this.headerTable.RowCount = 2;
            this.headerTable.RowStyles.Clear();
            this.headerTable.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 24F));
            this.headerTable.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 1F));
            // 
            // header.0
            // 
            this.headerLabel0 = new System.Windows.Forms.Label();
            this.headerLabel0.Dock = System.Windows.Forms.DockStyle.Fill;
            this.headerLabel0.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.headerLabel0.Text = StringTable.Get(688);
            this.headerTable.Controls.Add(this.headerLabel0, 0, 0);
            // 
            // header.1
            // 
            this.headerLabel1 = new System.Windows.Forms.Label();
            this.headerLabel1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.headerLabel1.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.headerLabel1.Text = StringTable.Get(689);
            this.headerTable.Controls.Add(this.headerLabel1, 1, 0);
            // 
            // header.2
            // 
            this.headerLabel2 = new System.Windows.Forms.Label();
            this.headerLabel2.Dock = System.Windows.Forms.DockStyle.Fill;
            this.headerLabel2.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.headerLabel2.Text = StringTable.Get(409);
            this.headerTable.Controls.Add(this.headerLabel2, 2, 0);
            // 
            // header.3
            // 
            this.headerLabel3 = new System.Windows.Forms.Label();
            this.headerLabel3.Dock = System.Windows.Forms.DockStyle.Fill;
            this.headerLabel3.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.headerLabel3.Text = StringTable.Get(410);
            this.headerTable.Controls.Add(this.headerLabel3, 3, 0);
            // 
            // header.4
            // 
            this.headerLabel4 = new System.Windows.Forms.Label();
            this.headerLabel4.Dock = System.Windows.Forms.DockStyle.Fill;
            this.headerLabel4.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.headerLabel4.Text = StringTable.Get(411);
            this.headerTable.Controls.Add(this.headerLabel4, 4, 0);
            // 
            // header.5
            // 
            this.headerLabel5 = new System.Windows.Forms.Label();
            this.headerLabel5.Dock = System.Windows.Forms.DockStyle.Fill;
            this.headerLabel5.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.headerLabel5.Text = StringTable.Get(412);
            this.headerTable.Controls.Add(this.headerLabel5, 5, 0);
            // 
            // header.6
            // 
            this.headerLabel6 = new System.Windows.Forms.Label();
            this.headerLabel6.Dock = System.Windows.Forms.DockStyle.Fill;
            this.headerLabel6.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.headerLabel6.Text = StringTable.Get(413);
            this.headerTable.Controls.Add(this.headerLabel6, 6, 0);
            // 
            // header.7
            // 
            this.headerLabel7 = new System.Windows.Forms.Label();
            this.headerLabel7.Dock = System.Windows.Forms.DockStyle.Fill;
            this.headerLabel7.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.headerLabel7.Text = StringTable.Get(414);
            this.headerTable.Controls.Add(this.headerLabel7, 7, 0);
            // 
            // header.8
            // 
            this.headerLabel8 = new System.Windows.Forms.Label();
            this.headerLabel8.Dock = System.Windows.Forms.DockStyle.Fill;
            this.headerLabel8.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.headerLabel8.Text = StringTable.Get(415);
            this.headerTable.Controls.Add(this.headerLabel8, 8, 0);
            // 
            // header.9
            // 
            this.headerLabel9 = new System.Windows.Forms.Label();
            this.headerLabel9.Dock = System.Windows.Forms.DockStyle.Fill;
            this.headerLabel9.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.headerLabel9.Text = StringTable.Get(416);
            this.headerTable.Controls.Add(this.headerLabel9, 9, 0);
            // 
            // header.10
            // 
            this.headerLabel10 = new System.Windows.Forms.Label();
            this.headerLabel10.Dock = System.Windows.Forms.DockStyle.Fill;
            this.headerLabel10.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.headerLabel10.Text = StringTable.Get(417);
            this.headerTable.Controls.Add(this.headerLabel10, 10, 0);
            // 
            // header.11
            // 
            this.headerLabel11 = new System.Windows.Forms.Label();
            this.headerLabel11.Dock = System.Windows.Forms.DockStyle.Fill;
            this.headerLabel11.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.headerLabel11.Text = StringTable.Get(418);
            this.headerTable.Controls.Add(this.headerLabel11, 11, 0);
            // 
            // header.12
            // 
            this.headerLabel12 = new System.Windows.Forms.Label();
            this.headerLabel12.Dock = System.Windows.Forms.DockStyle.Fill;
            this.headerLabel12.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.headerLabel12.Text = StringTable.Get(419);
            this.headerTable.Controls.Add(this.headerLabel12, 12, 0);
            // 
            // header.13
            // 
            this.headerLabel13 = new System.Windows.Forms.Label();
            this.headerLabel13.Dock = System.Windows.Forms.DockStyle.Fill;
            this.headerLabel13.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.headerLabel13.Text = StringTable.Get(420);
            this.headerTable.Controls.Add(this.headerLabel13, 13, 0);
            // 
            // content
            // 
            this.contentTable.ColumnCount = 1;
            this.contentTable.ColumnStyles.Clear();
            this.contentTable.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.contentTable.CellPaint += new System.Windows.Forms.TableLayoutCellPaintEventHandler(this.ContentTable_CellPaint);
            this.contentTable.AutoScroll = true;
            this.contentTable.AutoScrollMinSize = new System.Drawing.Size(1082, 400);
            this.contentTable.Dock = System.Windows.Forms.DockStyle.Fill;
            this.contentTable.Location = new System.Drawing.Point(0, 0);
            this.contentTable.Name = StringTable.Get(677);
            this.contentTable.RowCount = 1;
            this.contentTable.RowStyles.Clear();
            this.contentTable.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.AutoSize));
            // 
            // content.0
            // 
            this.spacerPanel = new System.Windows.Forms.Panel();
            this.spacerPanel.AutoSize = true;
            this.spacerPanel.Dock = System.Windows.Forms.DockStyle.Fill;
            this.contentTable.Controls.Add(this.spacerPanel, 0, 0);
            // 
            // layout1
            // 
            this.rootPanel.Controls.Add(this.contentTable);
            this.rootPanel.Controls.Add(this.headerTable);
            // 
            // ItemGridForm
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.Controls.Add(this.rootPanel);
            this.SetDockMode(LayoutNamespace.DockMode.None);
            this.SetSizeMode(SizeNamespace.SizeMode.None);
            this.Name = StringTable.Get(690);
            this.Size = new System.Drawing.Size(1200, 700);
            ((System.ComponentModel.ISupportInitialize)(this.errorProvider)).EndInit();
            this.rootPanel.ResumeLayout(false);
            this.ResumeLayout(false);
        }

        #endregion
    }
}
