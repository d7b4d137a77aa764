/*
 * Shows a page bound to a budget node as a header row of column titles above one BudgetGrid row
 * control per child of that node. The constructor loads the accounts that are neither hidden nor
 * deleted from a configuration section, sorted by their order value. OnInitialize queries the
 * nesting depth and builds four binding paths per level. BuildNode appends fixed paths and those
 * level paths to the base binding result. The first RefreshState with a root present lays out the
 * header columns, adds the rows and resumes the layout that InitializeComponent left suspended.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using App.Budget.Ui;
using App.Shortcuts;
using App.Actions;
using Protect_System;
using ClientQueries;

namespace Ui.ColumnGrid {
    public class ColumnGridForm : PageBinding {
        /// <summary>
        /// Started at the end of the constructor and stopped in OnLoad, so it spans construction up
        /// to load.
        /// </summary>
        Stopwatch loadStopwatch;
        /// <summary>
        /// Stays 0 until BuildHeader sets it to levelCount + accountCount; AddRow passes it to
        /// every BudgetGrid, so the header must be built before any row.
        /// </summary>
        int columnCount;
        int accountCount;
        int levelCount;
        /// <summary>
        /// Ensures the header and rows are built only once, on the first RefreshState that finds a
        /// root.
        /// </summary>
        bool firstLayout;
        /// <summary>
        /// Filled by OnInitialize and appended last by BuildNode, so BuildNode includes level paths
        /// only after OnInitialize has run.
        /// </summary>
        NodeCollections.BindingResult levelArguments;
        /// <summary>
        /// A deferred LINQ query, so the filter and sort run again each time it is enumerated
        /// (Count here, the foreach in BuildHeader).
        /// </summary>
        IEnumerable<Account> accounts;
        System.ComponentModel.Container components;
        Panel mainPanel;
        TableLayoutGrid rowsGrid;
        TableLayoutGrid headerGrid;
        ImageList imageList;

        /// <summary>
        /// Null passes through the cast unchanged, which RefreshState relies on; an entity of
        /// another type makes the cast throw.
        /// </summary>
        public NodeModel.BudgetNode Root() {
            return (NodeModel.BudgetNode)base.GetEntity();
        }

        public ColumnGridForm() {
            loadStopwatch = new Stopwatch();
            columnCount = 0;
            levelArguments = new NodeCollections.BindingResult();
            firstLayout = true;
            components = null;
            InitializeComponent();
            ConfigSection section = ConfigManager.GetSection(StringTable.Get(93));
            IEnumerable<Account> allAccounts = section.GetCollection().GetAccounts();
            IEnumerable<Account> listedAccounts = allAccounts.Where(IsListedAccount);
            accounts = listedAccounts.OrderBy(GetAccountOrder);
            accountCount = accounts.Count();
            loadStopwatch.Start();
        }

        protected override void OnInitialize() {
            // QueryDepth dereferences Root().GetOwner(), so the root must already be bound when
            // this runs.
            levelCount = QueryDepth();
            string prefix = string.Empty;
            // The prefix is rebuilt from the previous prefix and the level index, so each level's
            // paths depend on all earlier ones; four argument lists are added per level, so depth
            // 3 yields 12.
            for (int level = 0; level < levelCount; level++) {
                prefix = string.Format(StringTable.Get(706), prefix, level);
                Collections2.ArgumentList argument = TextArgumentFactory.Parse(
                    string.Format(StringTable.Get(707), prefix, StringTable.Get(686), StringTable.Get(88)));
                levelArguments.Add(argument);
                argument = TextArgumentFactory.Parse(
                    string.Format(StringTable.Get(707), prefix, StringTable.Get(708), StringTable.Get(709)));
                levelArguments.Add(argument);
                argument = TextArgumentFactory.Parse(
                    string.Format(StringTable.Get(710), prefix, StringTable.Get(708), StringTable.Get(711), NodeKinds.BindingMode.CurrentField));
                levelArguments.Add(argument);
                argument = TextArgumentFactory.Parse(
                    string.Format(StringTable.Get(712), prefix, StringTable.Get(708), StringTable.Get(713), DataKeys.Value, StringTable.Get(714)));
                levelArguments.Add(argument);
            }
        }

        public override NodeCollections.BindingResult BuildNode(ActionContext context) {
            // The base paths come first, then the fixed paths below, then the per-level paths.
            NodeCollections.BindingResult result = base.BuildNode(context);
            // The only path read from the root itself; every later fixed path starts with
            // ChildrenKey and ItemNodeKey and reads a field of each child item.
            result.Add(new Collections2.ArgumentList(new NodeFlags.ArgumentValue[] {
                NodeModel.BudgetNode.AccountRef,
                ColumnKeys.Name,
                Schema.TitleKeys.Title,
                NodeKinds.BindingMode.CurrentField
            }));
            result.Add(new Collections2.ArgumentList(new NodeFlags.ArgumentValue[] {
                NodeModel.BudgetNode.ChildrenKey,
                NodeModel.BudgetNode.ItemNodeKey,
                NodeModel.BudgetNode.Record,
                DataRecord.Id
            }));
            result.Add(new Collections2.ArgumentList(new NodeFlags.ArgumentValue[] {
                NodeModel.BudgetNode.ChildrenKey,
                NodeModel.BudgetNode.ItemNodeKey,
                NodeModel.BudgetNode.Amount
            }));
            result.Add(new Collections2.ArgumentList(new NodeFlags.ArgumentValue[] {
                NodeModel.BudgetNode.ChildrenKey,
                NodeModel.BudgetNode.ItemNodeKey,
                NodeModel.BudgetNode.Share
            }));
            result.Add(new Collections2.ArgumentList(new NodeFlags.ArgumentValue[] {
                NodeModel.BudgetNode.ChildrenKey,
                NodeModel.BudgetNode.ItemNodeKey,
                NodeModel.BudgetNode.Remark
            }));
            result.Add(new Collections2.ArgumentList(new NodeFlags.ArgumentValue[] {
                NodeModel.BudgetNode.ChildrenKey,
                NodeModel.BudgetNode.ItemNodeKey,
                NodeModel.BudgetNode.AccountRef,
                ColumnKeys.Code
            }));
            result.Add(new Collections2.ArgumentList(new NodeFlags.ArgumentValue[] {
                NodeModel.BudgetNode.ChildrenKey,
                NodeModel.BudgetNode.ItemNodeKey,
                NodeModel.BudgetNode.Entry,
                DataRecord.Id
            }));
            result.Add(new Collections2.ArgumentList(new NodeFlags.ArgumentValue[] {
                NodeModel.BudgetNode.ChildrenKey,
                NodeModel.BudgetNode.ItemNodeKey,
                NodeModel.BudgetNode.Entry,
                DataRecord.Values,
                DataKeys.Value,
                NodeKinds.BindingMode.CurrentField
            }));
            result.Add(new Collections2.ArgumentList(new NodeFlags.ArgumentValue[] {
                NodeModel.BudgetNode.ChildrenKey,
                NodeModel.BudgetNode.ItemNodeKey,
                NodeModel.BudgetNode.Plan,
                NodeModel.BudgetNode.Total
            }));
            result.Add(new Collections2.ArgumentList(new NodeFlags.ArgumentValue[] {
                NodeModel.BudgetNode.ChildrenKey,
                NodeModel.BudgetNode.ItemNodeKey,
                NodeModel.BudgetNode.AccountRef,
                ColumnKeys.Name
            }));
            result.AddRange(levelArguments);
            return result;
        }

        protected override void OnLoad(EventArgs e) {
            loadStopwatch.Stop();
            base.OnLoad(e);
        }

        public override void RefreshState() {
            if (Root() != null) {
                if (firstLayout) {
                    firstLayout = false;
                    BuildHeader();
                    // Ends the suspensions that InitializeComponent started (mainPanel layout,
                    // rowsGrid update, form layout); while the root stays null they remain in
                    // effect.
                    mainPanel.ResumeLayout(true);
                    // Each child is cast to BudgetNode, so a child of another type makes the cast
                    // throw.
                    foreach (NodeInterop.AccountState child in Root().GetChildren()) {
                        AddRow((NodeModel.BudgetNode)child);
                    }
                    rowsGrid.EndUpdate();
                    base.ResumeLayout(false);
                }
            }
            Stopwatch stopwatch = new Stopwatch();
            stopwatch.Start();
            base.RefreshState();
            stopwatch.Stop();
        }

        void BuildHeader() {
            // When the owner or its lines are missing, no columns are added and columnCount stays
            // 0, yet rows are still added afterwards.
            if (Root().GetOwner() != null
                && Root().GetOwner().GetLines() != null) {
                for (int column = 0; column < levelCount; column++) {
                    headerGrid.ColumnStyles.Add(new ColumnStyle(SizeType.Absolute, 30));
                }
                headerGrid.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 30f));
                headerGrid.ColumnStyles.Add(new ColumnStyle(SizeType.Absolute, 80f));
                // The remaining 70 percent is split evenly over accountCount + 1 columns; with 4
                // accounts each of the 5 columns gets 14 percent.
                float accountWidth = 70f / (accountCount + 1);
                for (int column = 0; column < accountCount + 1; column++) {
                    headerGrid.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, accountWidth));
                }
                // The styles added above number levelCount + 2 + (accountCount + 1), which equals
                // columnCount + 3; with 2 levels and 4 accounts that is 9 columns.
                columnCount = levelCount + accountCount;
                headerGrid.ColumnCount = columnCount + 3;
                Label levelLabel = new Label();
                levelLabel.Text = StringTable.Get(295);
                levelLabel.Dock = DockStyle.Fill;
                levelLabel.Font = new System.Drawing.Font(this.Font, System.Drawing.FontStyle.Bold);
                levelLabel.TextAlign = ContentAlignment.MiddleCenter;
                headerGrid.Controls.Add(levelLabel, 0, 0);
                // Covers the level columns plus the 30 percent column, so the name label lands in
                // the 80-pixel column and the next label in the first account-width column.
                headerGrid.SetColumnSpan(levelLabel, levelCount + 1);
                Label nameLabel = new Label();
                nameLabel.Text = StringTable.Get(620);
                nameLabel.Dock = DockStyle.Fill;
                nameLabel.Font = new System.Drawing.Font(this.Font, System.Drawing.FontStyle.Bold);
                nameLabel.TextAlign = ContentAlignment.MiddleCenter;
                headerGrid.Controls.Add(nameLabel, levelCount + 1, 0);
                Label fixedLabel = new Label();
                fixedLabel.Text = StringTable.Get(715);
                fixedLabel.Dock = DockStyle.Fill;
                fixedLabel.Font = new System.Drawing.Font(this.Font, System.Drawing.FontStyle.Bold);
                fixedLabel.TextAlign = ContentAlignment.MiddleCenter;
                headerGrid.Controls.Add(fixedLabel, levelCount + 2, 0);
                // Sorts the owner's lines view by SortIndex as a side effect of building the
                // header.
                Root().GetOwner().GetLines().GetView().SetOrder(
                    new CriterionList(new NodeFlags.ArgumentValue[] { LineEntry.SortIndex }));
                // Account titles start one column after the label placed at levelCount + 2.
                int column2 = levelCount + 3;
                foreach (Account account in accounts) {
                    Label accountLabel = new Label();
                    accountLabel.Text = account.GetTitle();
                    accountLabel.Dock = DockStyle.Fill;
                    accountLabel.Font = new System.Drawing.Font(this.Font, System.Drawing.FontStyle.Bold);
                    accountLabel.TextAlign = ContentAlignment.MiddleCenter;
                    headerGrid.Controls.Add(accountLabel, column2, 0);
                    column2++;
                }
            }
        }

        /// <summary>
        /// Reads an aggregate of Depth from a table, filtered by a subquery on the owner's key. The
        /// subquery compares Left and Right with copies marked alias 1, using greater-than and
        /// less-than, which is the form of a nested-set test for an interval lying strictly inside
        /// another.
        /// </summary>
        int QueryDepth() {
            ConfigEntry query = new ConfigEntry();
            ((IParameterStore)query).SetTableName(StringTable.Get(36));
            query.Selection = new AggregateExpression((NodeFlags.ArgumentValue)ColumnKeys.Depth);
            Queries.SubQuery source = new Queries.SubQuery();
            ((IParameterStore)source).SetTableName(StringTable.Get(36));
            FilterBuilder filter = new FilterBuilder();
            filter.Add(new CommandBinding(
                new Collections2.ArgumentList((NodeKinds.BindingMode)ColumnKeys.Id),
                new ValueHolder(((NodeInterop.AccountState)Root().GetOwner()).Key())));
            Collections2.ArgumentList left = new Collections2.ArgumentList((NodeKinds.BindingMode)ColumnKeys.Left);
            Collections2.ArgumentList outerLeft = new Collections2.ArgumentList((NodeKinds.BindingMode)ColumnKeys.Left);
            outerLeft.SetAlias(1);
            filter.Add(new CommandBinding(left, outerLeft, CompareOperator.GreaterThan));
            Collections2.ArgumentList right = new Collections2.ArgumentList((NodeKinds.BindingMode)ColumnKeys.Right);
            Collections2.ArgumentList outerRight = new Collections2.ArgumentList((NodeKinds.BindingMode)ColumnKeys.Right);
            outerRight.SetAlias(1);
            filter.Add(new CommandBinding(right, outerRight, CompareOperator.Less));
            ((IParameterStore)source).Filter = filter;
            ((IParameterStore)query).Filter = source;
            ValueTable table = ((IParameterStore)query).Load();
            object value = table.GetValue(0, 0);
            // An empty result gives DBNull, which becomes depth 0: no level columns and no level
            // binding paths.
            if (value is System.DBNull)
                return 0;
            else
                return (int) value;
        }

        void AddRow(NodeModel.BudgetNode node) {
            // The row index is the node's position among the root's children, and the same index
            // is used in the row's binding path.
            int row = Root().GetChildren().IndexOf(node);
            BudgetGrid grid = new BudgetGrid(columnCount, levelCount, accountCount, this);
            grid.SetBinding(TextArgumentFactory.Parse(string.Format(StringTable.Get(716), row)));
            grid.SetSource(Root());
            grid.AutoSize = false;
            grid.Dock = DockStyle.Fill;
            // One RowStyle is added per row in the same order as the grids, so a grid's child
            // index also indexes its row style.
            rowsGrid.RowStyles.Add(new RowStyle(SizeType.Absolute, 30));
            rowsGrid.Controls.Add(grid, 0, row);
            rowsGrid.RowCount += 1;
            RegisterControl(grid);
        }

        public void SetRowHeight(BudgetGrid grid, float height) {
            // Relies on rowsGrid receiving only row grids, added in row order, as in AddRow, so
            // the child index matches the RowStyles index.
            int index = rowsGrid.Controls.GetChildIndex(grid);
            RowStyle style = rowsGrid.RowStyles[index];
            // RowStyle is a reference type, so changing the retrieved style changes the live
            // layout.
            style.Height = height;
        }

        public void ResetRowHeight(BudgetGrid grid) {
            int index = rowsGrid.Controls.GetChildIndex(grid);
            RowStyle style = rowsGrid.RowStyles[index];
            // Restores the 30-pixel height that AddRow gives every row.
            style.Height = 30f;
        }

        /// <summary>
        /// In header cells, draws a bottom border and, except in the first column, a left border,
        /// which forms the column separators.
        /// </summary>
        void HeaderGrid_CellPaint(object sender, TableLayoutCellPaintEventArgs e) {
            if (e.Row == 0) {
                e.Graphics.DrawLine(Pens.Black, new System.Drawing.Point(e.CellBounds.X, e.CellBounds.Y + e.CellBounds.Height), new System.Drawing.Point(e.CellBounds.X + e.CellBounds.Width, e.CellBounds.Y + e.CellBounds.Height));
                if (e.Column > 0) {
                    e.Graphics.DrawLine(Pens.Black, new System.Drawing.Point(e.CellBounds.X, e.CellBounds.Y), new System.Drawing.Point(e.CellBounds.X, e.CellBounds.Y + e.CellBounds.Height));
                }
            }
        }

        void RowsGrid_CellPaint(object sender, TableLayoutCellPaintEventArgs e) {
            // Only cells holding a control get a bottom border, so empty cells stay undrawn.
            if (rowsGrid.GetControlFromPosition(e.Column, e.Row) != null) {
                e.Graphics.DrawLine(Pens.Black, e.CellBounds.X, e.CellBounds.Y + e.CellBounds.Height, e.CellBounds.X + e.CellBounds.Width, e.CellBounds.Y + e.CellBounds.Height);
            }
        }

        protected override void Dispose(bool disposing) {
            // components owns both grids and the image list, so they are disposed with it.
            if (disposing && components != null) {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// BeginUpdate and the two SuspendLayout calls stay open after this method and are closed
        /// on the first layout in RefreshState; only errorProvider's BeginInit is closed here.
        /// </summary>
        void InitializeComponent() {
            components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(ColumnGridForm));
            mainPanel = new Panel();
            rowsGrid = new TableLayoutGrid(components);
            headerGrid = new TableLayoutGrid(components);
            imageList = new ImageList(components);
            ((System.ComponentModel.ISupportInitialize)(errorProvider)).BeginInit();
            rowsGrid.BeginUpdate();
            mainPanel.SuspendLayout();
            base.SuspendLayout();
            //
            // mainPanel
            //
            mainPanel.Controls.Add(rowsGrid);
            mainPanel.Controls.Add(headerGrid);
            mainPanel.Dock = DockStyle.Fill;
            mainPanel.Location = new System.Drawing.Point(0, 0);
            mainPanel.Name = StringTable.Get(228);
            mainPanel.Size = new Size(776, 519);
            mainPanel.TabIndex = 0;
            //
            // rowsGrid
            //
            rowsGrid.AutoScroll = true;
            rowsGrid.AutoScrollMargin = new System.Drawing.Size(100, 100);
            rowsGrid.Dock = DockStyle.Fill;
            rowsGrid.Location = new System.Drawing.Point(0, 40);
            rowsGrid.Margin = new Padding(1);
            rowsGrid.Name = StringTable.Get(677);
            rowsGrid.Size = new Size(776, 479);
            rowsGrid.TabIndex = 2;
            rowsGrid.CellPaint += new TableLayoutCellPaintEventHandler(RowsGrid_CellPaint);
            //
            // headerGrid
            //
            headerGrid.ColumnStyles.Clear();
            headerGrid.Dock = DockStyle.Top;
            headerGrid.Location = new System.Drawing.Point(0, 0);
            headerGrid.Margin = new Padding(1);
            headerGrid.Name = StringTable.Get(717);
            headerGrid.RowCount = 1;
            headerGrid.RowStyles.Clear();
            headerGrid.RowStyles.Add(new RowStyle(SizeType.Absolute, 30F));
            headerGrid.Size = new Size(776, 40);
            headerGrid.TabIndex = 1;
            headerGrid.CellPaint += new TableLayoutCellPaintEventHandler(HeaderGrid_CellPaint);
            //
            // imageList
            //
            imageList.ImageStream = (ImageListStreamer)(resources.GetObject(StringTable.Get(634)));
            imageList.TransparentColor = System.Drawing.Color.Transparent;
            imageList.Images.SetKeyName(0, StringTable.Get(718));
            imageList.Images.SetKeyName(1, StringTable.Get(719));
            //
            // ColumnGridForm
            //
            base.AutoScaleMode = AutoScaleMode.None;
            base.Controls.Add(mainPanel);
            base.SetDockMode(LayoutNamespace.DockMode.Fill);
            base.SetSizeMode(SizeNamespace.SizeMode.Default);
            MinimumSize = new System.Drawing.Size(613, 66);
            base.Name = StringTable.Get(720);
            base.Size = new Size(776, 519);
            ((System.ComponentModel.ISupportInitialize)(errorProvider)).EndInit();
        }

        /// <summary>
        /// Excludes hidden and deleted accounts from the columns; GetAccountOrder provides the sort
        /// key.
        /// </summary>
        static bool IsListedAccount(Account account) => !account.IsHidden() && !account.IsDeleted();
        static int GetAccountOrder(Account account) => account.GetOrder();
    }
}
