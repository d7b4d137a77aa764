/*
 * Shows how an item's budget is split across active value formats, with one row view per format
 * and a bottom row of twelve read-only monthly totals. BindControls ties the caption to the budget
 * node's account name and ties each total box to one month of the item's totals. The first
 * RefreshState that finds an item loads the active formats in order and finds or creates a
 * matching entry for each. For a new item it seeds each entry either from the budget's own
 * matching entry or from an even integer split of 100, then adds a bound row view per entry. After
 * every refresh, each monthly total box turns green at exactly 100 and pink otherwise.
 */
namespace SplitPanels {
    using System;
    using System.Collections.Generic;
    using System.ComponentModel;
    using System.Windows.Forms;
    using App.Budget.Ui;
    using App.Editing;
    using App.Shortcuts;
    using Collections2;
    using NodeFlags;
    using NodeInterop;
    using NodeKinds;
    using NodeModel;
    using Protect_System;
    using Toolbar;
    using ClientQueries;

    public class SplitRatioPanel : PageBinding {
        /// <summary>
        /// Maps each month key to the read-only box that shows the item's total for that month. It
        /// is filled in BindControls and walked by HighlightTotals.
        /// </summary>
        private Dictionary<PlanRow, NavigationTextBox> editorsByRow;
        private IContainer components;
        /// <summary>
        /// True until the first RefreshState that finds an item. It guards row building so that
        /// rows and entries are added only once per panel.
        /// </summary>
        private bool rowsNotBuilt;
        private TableLayoutPanel layoutPanel;
        private TableLayoutPanel valuesPanel;
        private CaptionLabel captionLabel;
        private ImageList imageList;
        private NavigationTextBox valueBox1;
        private NavigationTextBox valueBox2;
        private NavigationTextBox valueBox3;
        private NavigationTextBox valueBox4;
        private NavigationTextBox valueBox5;
        private NavigationTextBox valueBox6;
        private NavigationTextBox valueBox7;
        private NavigationTextBox valueBox8;
        private NavigationTextBox valueBox9;
        private NavigationTextBox valueBox10;
        private NavigationTextBox valueBox11;
        private NavigationTextBox valueBox12;

        /// <summary>
        /// Casts the bound entity to ItemNode. Null here means nothing is bound yet, and
        /// RefreshState then skips both row building and highlighting.
        /// </summary>
        private ItemNode GetItem() {
            return (ItemNode)(object)base.GetEntity();
        }

        public SplitRatioPanel() {
            rowsNotBuilt = true;
            this.editorsByRow = new Dictionary<PlanRow, NavigationTextBox>();
            this.components = null;
            this.InitializeComponent();
        }

        /// <summary>
        /// Binds the caption through the budget node, account and name keys, and binds each of the
        /// twelve total boxes to the totals value for its month. Dictionary.Add throws on a
        /// repeated key, so this can run only once per instance.
        /// </summary>
        protected override void BindControls() {
            ArgumentValue[] arguments = new ArgumentValue[3];
            arguments[0] = ItemNode.BudgetNodeKey;
            arguments[1] = BudgetNode.AccountKey;
            arguments[2] = ColumnKeys.NameKey;
            this.captionLabel.SetBinding(new ArgumentList(arguments));
            this.RegisterControl((ControlItem)this.captionLabel);
            this.editorsByRow.Add(DisplayFormat.January, this.valueBox1);
            this.editorsByRow.Add(DisplayFormat.February, this.valueBox2);
            this.editorsByRow.Add(DisplayFormat.March, this.valueBox3);
            this.editorsByRow.Add(DisplayFormat.April, this.valueBox4);
            this.editorsByRow.Add(DisplayFormat.May, this.valueBox5);
            this.editorsByRow.Add(DisplayFormat.June, this.valueBox6);
            this.editorsByRow.Add(DisplayFormat.July, this.valueBox7);
            this.editorsByRow.Add(DisplayFormat.August, this.valueBox8);
            this.editorsByRow.Add(DisplayFormat.September, this.valueBox9);
            this.editorsByRow.Add(DisplayFormat.October, this.valueBox10);
            this.editorsByRow.Add(DisplayFormat.November, this.valueBox11);
            this.editorsByRow.Add(DisplayFormat.December, this.valueBox12);
            foreach (KeyValuePair<PlanRow, NavigationTextBox> pair in this.editorsByRow) {
                arguments = new ArgumentValue[2];
                arguments[0] = ItemNode.TotalsKey;
                arguments[1] = pair.Key;
                pair.Value.SetBinding(new ArgumentList(arguments));
                this.RegisterControl((ControlItem)pair.Value);
            }
        }

        /// <summary>
        /// Queries rows whose active field equals 1, sorted by the order key. That order decides
        /// both the row order on screen and which computed share each row gets. Every result must
        /// cast to ValueFormat, or the Cast throws.
        /// </summary>
        private List<ValueFormat> LoadRowFormats() {
            EntityQuery query = new EntityQuery();
            ((IParameterStore)query).SetTableName(StringTable.ars(421));
            ((IParameterStore)query).Filter = new CommandBinding(ValueFormat.IsActiveField, new ValueHolder(1));
            ((IParameterStore)query).AddOrderBy((BindingMode)ValueFormat.OrderKey);
            return System.Linq.Enumerable.ToList<ValueFormat>(System.Linq.Enumerable.Cast<ValueFormat>((System.Collections.IEnumerable)query.Execute()));
        }

        public override void RefreshState() {
            if (this.GetItem() != null && rowsNotBuilt) {
                rowsNotBuilt = false;
                List<ValueFormat> formats = this.LoadRowFormats();
                // Splits 100 into integer shares, one per format, keyed by position. Each step
                // divides what is left by the number of formats left and rounds, so rounding error
                // moves to later shares and the last share takes the exact remainder, keeping the
                // sum at 100. With 3 formats: 100/3 rounds to 33, then 67/2 = 33.5 rounds to even
                // 34, and 33 is left, giving 33, 34, 33. No formats gives no shares.
                Dictionary<int, int> shares = new Dictionary<int, int>();
                int remainingCount = formats.Count;
                decimal share = 0;
                decimal remaining = 100;
                int index = 0;
                while (remainingCount > 0) {
                    share = remaining / remainingCount;
                    int rounded = (int)Math.Round(share, 0);
                    shares.Add(index++, rounded);
                    remaining -= rounded;
                    remainingCount--;
                }
                index = 0;
                // index restarts at 0 so that it lines up with the keys of shares and with the
                // layout row for each format.
                foreach (ValueFormat format in formats) {
                    RowMatcher matcher = new RowMatcher();
                    matcher.Format = format;
                    this.layoutPanel.RowCount += 1;
                    PlanValueSmoSet entries = this.GetItem().GetEntries();
                    // Reuses the item's entry whose format equals this one. Otherwise a new entry
                    // is appended and given the format, so every format has an entry to bind.
                    DisplayFormat entry = System.Linq.Enumerable.FirstOrDefault<AccountState>(System.Linq.Enumerable.Cast<AccountState>(entries), new Func<AccountState, bool>(matcher.MatchesEntry)) as DisplayFormat;
                    if (entry == null) {
                        entry = this.GetItem().GetEntries().AddNew() as DisplayFormat;
                        entry.SetFormat(matcher.Format);
                    }

                    // Only a new item gets seeded values; entries of an existing item keep what
                    // they hold.
                    if (((AccountState)this.GetItem()).IsNew) {
                        // Looks for the entry with the same format on the item of the budget that
                        // owns this item's budget node, and copies its twelve period values if one
                        // exists.
                        PlanValueSmoSet fallbackEntries = this.GetItem().GetBudgetNode().Budget.Item.GetEntries();
                        DisplayFormat source = System.Linq.Enumerable.FirstOrDefault<AccountState>(System.Linq.Enumerable.Cast<AccountState>(fallbackEntries), new Func<AccountState, bool>(matcher.MatchesFallback)) as DisplayFormat;
                        DisplayFormat row = (DisplayFormat)(object)entry;
                        if (source != null) {
                            DisplayFormat sourceRow = (DisplayFormat)(object)source;
                            row.Period1.Value = sourceRow.Period1.Value;
                            row.Period2.Value = sourceRow.Period2.Value;
                            row.Period3.Value = sourceRow.Period3.Value;
                            row.Period4.Value = sourceRow.Period4.Value;
                            row.Period5.Value = sourceRow.Period5.Value;
                            row.Period6.Value = sourceRow.Period6.Value;
                            row.Period7.Value = sourceRow.Period7.Value;
                            row.Period8.Value = sourceRow.Period8.Value;
                            row.Period9.Value = sourceRow.Period9.Value;
                            row.Period10.Value = sourceRow.Period10.Value;
                            row.Period11.Value = sourceRow.Period11.Value;
                            row.Period12.Value = sourceRow.Period12.Value;
                        } else {
                            // Without a source entry, every month gets this format's share, so the
                            // shares of formats seeded this way add up to 100 in each month.
                            PeriodValue value1 = row.Period1;
                            PeriodValue value2 = row.Period2;
                            PeriodValue value3 = row.Period3;
                            PeriodValue value4 = row.Period4;
                            PeriodValue value5 = row.Period5;
                            PeriodValue value6 = row.Period6;
                            PeriodValue value7 = row.Period7;
                            PeriodValue value8 = row.Period8;
                            PeriodValue value9 = row.Period9;
                            PeriodValue value10 = row.Period10;
                            PeriodValue value11 = row.Period11;
                            int rowShare = shares[index];
                            row.Period12.Value = rowShare;
                            value11.Value = rowShare;
                            value10.Value = rowShare;
                            value9.Value = rowShare;
                            value8.Value = rowShare;
                            value7.Value = rowShare;
                            value6.Value = rowShare;
                            value5.Value = rowShare;
                            value4.Value = rowShare;
                            value3.Value = rowShare;
                            value2.Value = rowShare;
                            value1.Value = rowShare;
                        }
                    }

                    ToolbarView rowView = new ToolbarView();
                    // The row view is bound by the entry's position in the entries collection. The
                    // position is looked up after any AddNew, so a newly created entry is found
                    // too.
                    int entryIndex = this.GetItem().GetEntries().IndexOf((AccountState)entry);
                    rowView.SetBinding(new ArgumentList(new ArgumentValue[] { ItemNode.EntriesKey, new IndexArgument(entryIndex) }));
                    rowView.SetOwner((IActionHandler)this);
                    rowView.Initialize();
                    this.RegisterControl((ControlItem)rowView);
                    // Each format adds one 32-pixel row at its index, and the totals panel is
                    // moved to the last row so it stays below all format rows.
                    this.layoutPanel.RowStyles.Insert(index, new RowStyle(SizeType.Absolute, 32.0f));
                    this.layoutPanel.SetRow(this.valuesPanel, this.layoutPanel.RowCount - 1);
                    this.layoutPanel.Controls.Add(rowView, 1, index);
                    index++;
                }

                // Stretches the caption in column 0 down all rows, but only when at least one row
                // was added.
                if (index > 0) {
                    this.layoutPanel.SetRowSpan(this.captionLabel, this.layoutPanel.RowCount);
                }

                // Resizes the panel to fit the layout after its rows have grown.
                this.Height = this.layoutPanel.PreferredSize.Height;
            }

            // The base refresh runs on every call, after any first-time building. Highlighting
            // follows it and reads the totals as they stand after that refresh.
            base.RefreshState();
            if (!rowsNotBuilt && this.GetItem() != null) {
                this.HighlightTotals();
            }
        }

        /// <summary>
        /// Reads the item's totals value and converts each month's figure to decimal. A month at
        /// exactly 100 turns its box light green, and anything else turns it light pink. A null
        /// month value converts to 0 and so shows pink.
        /// </summary>
        private void HighlightTotals() {
            DisplayFormat totals = ((AccountState)this.GetItem()).GetValue(new ArgumentList((BindingMode)ItemNode.TotalsKey)) as DisplayFormat;
            foreach (KeyValuePair<PlanRow, NavigationTextBox> pair in this.editorsByRow) {
                decimal total = Convert.ToDecimal(((AccountState)totals).GetValue((BindingMode)pair.Key));
                if (total != 100) {
                    pair.Value.BackColor = System.Drawing.Color.LightPink;
                } else {
                    pair.Value.BackColor = System.Drawing.Color.LightGreen;
                }
            }
        }

        /// <summary>
        /// Disposes the designer container, which owns the image list, before the base disposal
        /// runs.
        /// </summary>
        protected override void Dispose(bool disposing) {
            if (disposing && this.components != null) {
                this.components.Dispose();
            }

            base.Dispose(disposing);
        }

        /// <summary>
        /// Builds a two-column layout: a fixed 120-pixel caption column and a stretching column
        /// that holds the totals panel in row 0. The totals panel has a 230-pixel title cell
        /// followed by twelve equal-percentage columns, with one read-only box per month in order.
        /// Rows for formats are added later by RefreshState.
        /// </summary>
        private void InitializeComponent() {
            this.components = new Container();
            ComponentResourceManager resources = new ComponentResourceManager(typeof(BudgetGrid));
            this.layoutPanel = new TableLayoutPanel();
            this.valuesPanel = new TableLayoutPanel();
            this.captionLabel = new CaptionLabel();
            this.imageList = new ImageList(this.components);
            ((ISupportInitialize)errorProvider).BeginInit();
            this.valuesPanel.SuspendLayout();
            this.layoutPanel.SuspendLayout();
            base.SuspendLayout();
            this.layoutPanel.ColumnCount = 2;
            this.layoutPanel.ColumnStyles.Add(new ColumnStyle(SizeType.Absolute, 120.0f));
            this.layoutPanel.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 100.0f));
            this.layoutPanel.Controls.Add(this.captionLabel, 0, 0);
            this.layoutPanel.Dock = DockStyle.Fill;
            this.layoutPanel.Location = new System.Drawing.Point(0, 0);
            this.layoutPanel.AutoSize = true;
            this.layoutPanel.Name = StringTable.ars(677);
            this.layoutPanel.RowCount = 1;
            this.layoutPanel.RowStyles.Add(new RowStyle(SizeType.Absolute, 26.0f));
            this.captionLabel.Dock = DockStyle.Fill;
            this.captionLabel.Name = StringTable.ars(678);
            this.captionLabel.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.layoutPanel.Controls.Add(this.captionLabel, 0, 0);
            this.imageList.ImageStream = (ImageListStreamer)resources.GetObject(StringTable.ars(634));
            this.imageList.TransparentColor = System.Drawing.Color.Transparent;
            this.imageList.Images.SetKeyName(0, StringTable.ars(679));
            this.imageList.Images.SetKeyName(1, StringTable.ars(680));
            this.valuesPanel.ColumnCount = 13;
            this.valuesPanel.ColumnStyles.Clear();
            this.valuesPanel.ColumnStyles.Add(new ColumnStyle(SizeType.Absolute, 230.0f));
            this.valuesPanel.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 100.0f));
            this.valuesPanel.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 100.0f));
            this.valuesPanel.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 100.0f));
            this.valuesPanel.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 100.0f));
            this.valuesPanel.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 100.0f));
            this.valuesPanel.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 100.0f));
            this.valuesPanel.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 100.0f));
            this.valuesPanel.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 100.0f));
            this.valuesPanel.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 100.0f));
            this.valuesPanel.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 100.0f));
            this.valuesPanel.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 100.0f));
            this.valuesPanel.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 100.0f));
            this.valuesPanel.Margin = new Padding(0);
            this.valuesPanel.Dock = DockStyle.Fill;
            this.valuesPanel.Name = StringTable.ars(681);
            this.valuesPanel.RowCount = 1;
            this.valuesPanel.RowStyles.Clear();
            this.valuesPanel.RowStyles.Add(new RowStyle(SizeType.Absolute, 26.0f));
            Label titleLabel = new Label();
            titleLabel.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            titleLabel.Text = StringTable.ars(682);
            titleLabel.Font = new System.Drawing.Font(StringTable.ars(205), 10.0f, System.Drawing.FontStyle.Bold);
            titleLabel.Dock = DockStyle.Fill;
            this.valuesPanel.Controls.Add(titleLabel, 0, 0);
            (this.valueBox1 = new NavigationTextBox()).Dock = DockStyle.Fill;
            this.valueBox1.Margin = new Padding(3);
            this.valueBox1.SetReadOnly(true);
            this.valuesPanel.Controls.Add(this.valueBox1, 1, 0);
            (this.valueBox2 = new NavigationTextBox()).Dock = DockStyle.Fill;
            this.valueBox2.Margin = new Padding(3);
            this.valueBox2.SetReadOnly(true);
            this.valuesPanel.Controls.Add(this.valueBox2, 2, 0);
            (this.valueBox3 = new NavigationTextBox()).Dock = DockStyle.Fill;
            this.valueBox3.Margin = new Padding(3);
            this.valueBox3.SetReadOnly(true);
            this.valuesPanel.Controls.Add(this.valueBox3, 3, 0);
            (this.valueBox4 = new NavigationTextBox()).Dock = DockStyle.Fill;
            this.valueBox4.Margin = new Padding(3);
            this.valueBox4.SetReadOnly(true);
            this.valuesPanel.Controls.Add(this.valueBox4, 4, 0);
            (this.valueBox5 = new NavigationTextBox()).Dock = DockStyle.Fill;
            this.valueBox5.Margin = new Padding(3);
            this.valueBox5.SetReadOnly(true);
            this.valuesPanel.Controls.Add(this.valueBox5, 5, 0);
            (this.valueBox6 = new NavigationTextBox()).Dock = DockStyle.Fill;
            this.valueBox6.Margin = new Padding(3);
            this.valueBox6.SetReadOnly(true);
            this.valuesPanel.Controls.Add(this.valueBox6, 6, 0);
            (this.valueBox7 = new NavigationTextBox()).Dock = DockStyle.Fill;
            this.valueBox7.Margin = new Padding(3);
            this.valueBox7.SetReadOnly(true);
            this.valuesPanel.Controls.Add(this.valueBox7, 7, 0);
            (this.valueBox8 = new NavigationTextBox()).Dock = DockStyle.Fill;
            this.valueBox8.Margin = new Padding(3);
            this.valueBox8.SetReadOnly(true);
            this.valuesPanel.Controls.Add(this.valueBox8, 8, 0);
            (this.valueBox9 = new NavigationTextBox()).Dock = DockStyle.Fill;
            this.valueBox9.Margin = new Padding(3);
            this.valueBox9.SetReadOnly(true);
            this.valuesPanel.Controls.Add(this.valueBox9, 9, 0);
            (this.valueBox10 = new NavigationTextBox()).Dock = DockStyle.Fill;
            this.valueBox10.Margin = new Padding(3);
            this.valueBox10.SetReadOnly(true);
            this.valuesPanel.Controls.Add(this.valueBox10, 10, 0);
            (this.valueBox11 = new NavigationTextBox()).Dock = DockStyle.Fill;
            this.valueBox11.Margin = new Padding(3);
            this.valueBox11.SetReadOnly(true);
            this.valuesPanel.Controls.Add(this.valueBox11, 11, 0);
            (this.valueBox12 = new NavigationTextBox()).Dock = DockStyle.Fill;
            this.valueBox12.Margin = new Padding(3);
            this.valueBox12.SetReadOnly(true);
            this.valuesPanel.Controls.Add(this.valueBox12, 12, 0);
            this.layoutPanel.Controls.Add(this.valuesPanel, 1, 0);
            this.AutoScaleMode = AutoScaleMode.None;
            this.Dock = DockStyle.Fill;
            base.Controls.Add(this.layoutPanel);
            this.SetDockMode(LayoutNamespace.DockMode.None);
            this.SetSizeMode(SizeNamespace.SizeMode.None);
            this.Margin = new Padding(0, 1, 0, 1);
            this.Name = StringTable.ars(683);
            ((ISupportInitialize)errorProvider).EndInit();
            this.valuesPanel.ResumeLayout(false);
            this.valuesPanel.PerformLayout();
            this.layoutPanel.ResumeLayout(false);
            this.layoutPanel.PerformLayout();
            base.ResumeLayout(false);
        }

        /// <summary>
        /// Holds the format being searched for so that its two predicates can be passed to
        /// FirstOrDefault. Both compare an entry's format to Format with Equals; one is used on the
        /// item's entries and the other on the budget's fallback entries. Each entry must be a
        /// DisplayFormat, or the cast throws.
        /// </summary>
        private sealed class RowMatcher {
            public ValueFormat Format;

            public RowMatcher() {
            }

            public bool MatchesEntry(AccountState entry) {
                return ((object)((DisplayFormat)(object)entry).GetFormat()).Equals(this.Format);
            }

            public bool MatchesFallback(AccountState entry) {
                return ((object)((DisplayFormat)(object)entry).GetFormat()).Equals(this.Format);
            }
        }
    }
}
