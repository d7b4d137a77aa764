/*
 * Windows Forms page that edits an allocation model: a description, an amount limited to 0–100, a
 * name lookup, and a list of budget nodes tied to accounts. BindControls connects the inputs and
 * the list to model keys, and BuildNode adds the node path the page needs loaded. The toolbar
 * buttons act on the list's single selected node: they edit a copy of it, edit its settings, open
 * it or run the allocation. The allocation walks the selected subtree down to leaf nodes and
 * splits each record's period totals across lines by percentage shares from the top-level
 * ancestor's item, then spreads the whole-unit leftover from rounding.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using Protect_System;
using App.Editing;
using App.Actions;
using App.Shortcuts;
using Collections2;
using Commands;
using Contexts;
using Editors.Lookup;
using LayoutNamespace;
using ListEvents;
using ListHandlers;
using Logging;
using NodeCollections;
using NodeFlags;
using NodeInterop;
using NodeKinds;
using NodeModel;
using Records;
using SizeNamespace;

namespace CostAllocation
{
    public class AllocationControl : PageBinding
    {
        private List<PlanRow> entries = new List<PlanRow>();
        /// <summary>
        /// Container for designer components such as imageList, so that Dispose can free them
        /// together.
        /// </summary>
        private IContainer components = null;
        private Label descriptionLabel;
        private ValueTextBox descriptionBox;
        private NavigationTextBox amountBox;
        private Label amountLabel;
        private LookupBox nameBox;
        private Label nameLabel;
        private GroupBox itemsGroup;
        private FlowLayoutPanel toolbar;
        private Button undoButton;
        private ImageList imageList;
        private Button refreshButton;
        private Button addChildButton;
        private Button addItemButton;
        private Button applyButton;
        private Button editButton;
        private Label hintLabel;
        private EntityListView itemList;
        private ColumnHeader idColumn;
        private ColumnHeader titleColumn;
        private Button removeButton;

        public AllocationModel Model
        {
            // The explicit cast throws InvalidCastException when the bound entity is not an
            // AllocationModel, and gives null for a null entity.
            get { return (AllocationModel)base.GetEntity(); }
        }

        public AllocationControl()
        {
            InitializeComponent();
        }

        /// <summary>
        /// The three input boxes and the list are bound to model keys and registered with the base
        /// page, and the list shows each node's account code and name in two columns. The list's
        /// own add and delete actions are tied to undoButton and refreshButton, which get no Click
        /// handlers of their own.
        /// </summary>
        protected override void BindControls()
        {
            descriptionBox.Bind((BindingMode)AllocationModel.DescriptionKey);
            RegisterControl(descriptionBox);
            amountBox.Bind((BindingMode)ColumnSpec.AmountKey);
            RegisterControl(amountBox);
            nameBox.Bind((BindingMode)ColumnSpec.NameKey);
            RegisterControl(nameBox);
            itemList.DataPath = new ArgumentList((BindingMode)ColumnSpec.NodesKey);

            IndexProvider columns = new IndexProvider();
            columns.AddColumn(new ArgumentList(new ArgumentValue[] { BudgetNode.AccountKey, ColumnKeys.CodeKey }));
            columns.AddColumn(new ArgumentList(new ArgumentValue[] { BudgetNode.AccountKey, ColumnKeys.NameKey }));
            itemList.ColumnProvider = columns;
            itemList.SetAddButton(undoButton);
            itemList.SetDeleteButton(refreshButton);
            RegisterControl(itemList);
        }

        /// <summary>
        /// Adds the Nodes, Items, Detail path to the result the base page builds, so that path is
        /// loaded along with the rest.
        /// </summary>
        public override BindingResult BuildNode(ActionContext context)
        {
            BindingResult result = base.BuildNode(context);
            result.Add(new ArgumentList(new ArgumentValue[] { ColumnSpec.NodesKey, BudgetNode.ItemsKey, BudgetNode.DetailKey }));
            return result;
        }

        /// <summary>
        /// Each account picked in the multi-select dialog becomes a new node, a child of the selected
        /// node when one is selected and a top node otherwise. The list is rebuilt
        /// and marked modified only when at least one was picked. Errors are logged, not shown.
        /// </summary>
        private void itemList_AddRequested(object sender, AddRequestedEventArgs e)
        {
            try
            {
                ChoiceItem choice = new ChoiceItem();
                choice.Caption = StringTable.Get(36);
                choice.MultiSelect = true;
                choice.Binding = new CommandBinding(ColumnKeys.ActiveKey, new ValueHolder((ValueHolder)null));
                EntityCollection selected = WindowManager.SelectItems(choice, null);
                if (selected.Count > 0)
                {
                    foreach (ColumnKeys account in selected)
                    {
                        BudgetNode node = (BudgetNode)Model.Nodes.AddNew();
                        node.Account = (ColumnKeys)account.GetReference();
                        node.AttachTo(itemList.SelectedEntity as BudgetNode);
                        // The node is put into its owner's Children only when AttachTo has left it
                        // with a non-null Owner.
                        if (node.Owner != null)
                            node.Owner.Children.Add(node);
                    }
                    itemList.RebuildItems();
                    itemList.RefreshView();
                    MarkModified();
                }
            }
            catch (Exception ex)
            {
                ErrorLog.Write(ex);
            }
        }

        protected override void OnReleaseResources()
        {
            base.OnReleaseResources();
        }

        /// <summary>
        /// Edits a clone of the selected node so that a null result from the editor leaves the node
        /// untouched. When the editor returns a node, all of its data is copied back with
        /// CopyFrom(Full), and the page is marked modified and its state refreshed. Without a
        /// selection nothing happens.
        /// </summary>
        private void addChildButton_Click(object sender, EventArgs e)
        {
            if (itemList.SelectedEntity != null)
            {
                BudgetNode node = (BudgetNode)itemList.SelectedEntity;
                BudgetNode copy = (BudgetNode)node.Clone();
                BudgetNode edited = EntityEditor.Edit(copy, true, StringTable.Get(74), this) as BudgetNode;
                if (edited != null)
                {
                    node.CopyFrom(edited, CopyMode.Full);
                    MarkModified();
                    ((DocGenerator)this).RefreshState();
                }
            }
        }

        /// <summary>
        /// Loads the selected node's Settings with cascade before editing, and creates a default
        /// settings object when there are none. That new object stays on the node even if the
        /// editor returns null. The edit then follows the same clone, edit and copy-back steps as
        /// addChildButton_Click.
        /// </summary>
        private void addItemButton_Click(object sender, EventArgs e)
        {
            BudgetNode node = itemList.SelectedEntity as BudgetNode;
            if (node != null)
            {
                node.Loader.Include(new ArgumentList(new ArgumentValue[] { BudgetNode.SettingsKey, BindingMode.Cascade }));
                node.Load(false);
                if (node.Settings == null)
                {
                    node.Settings = AccountState.CreateInstance(533, true) as DataContext;
                }
                DataContext copy = (DataContext)node.Settings.Clone();
                DataContext edited = EntityEditor.Edit(copy, true, string.Empty, this) as DataContext;
                if (edited != null)
                {
                    node.Settings.CopyFrom(edited, CopyMode.Full);
                    MarkModified();
                    ((DocGenerator)this).RefreshState();
                }
            }
        }

        /// <summary>
        /// Runs the allocation over the selected node's whole subtree, then marks the page modified
        /// and shows a confirmation. Exceptions are not caught here.
        /// </summary>
        private void applyButton_Click(object sender, EventArgs e)
        {
            BudgetNode node = itemList.SelectedEntity as BudgetNode;
            if (node != null)
            {
                ApplyAllocation(node);
                MarkModified();
                MessageBox.Show(StringTable.Get(750), StringTable.Get(751), MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
            }
        }

        /// <summary>
        /// Each Include adds a load path before the single Load call: children, records, the item's
        /// shares, and each record's lines and totals. A node with children recurses and skips its
        /// own records, so only leaf nodes allocate. A leaf with no records does nothing.
        /// </summary>
        private void ApplyAllocation(BudgetNode node)
        {
            node.Loader.Include(new ArgumentList((BindingMode)BudgetNode.ChildNodesKey));
            node.Loader.Include(new ArgumentList((BindingMode)BudgetNode.RecordsKey));
            node.Loader.Include(new ArgumentList(new ArgumentValue[] { BudgetNode.ItemNodeKey, ItemNode.SharesKey, BindingMode.Cascade }));
            node.Loader.Include(new ArgumentList(new ArgumentValue[] { BudgetNode.RecordItemsKey, DataRecord.LinesKey, BindingMode.Cascade }));
            node.Loader.Include(new ArgumentList(new ArgumentValue[] { BudgetNode.RecordItemsKey, DataRecord.TotalsKey }));
            node.Load(false);

            if (node.ChildNodes.Count > 0)
            {
                foreach (BudgetNode child in node.ChildNodes)
                {
                    ApplyAllocation(child);
                }
            }
            else if (node.Records.Count > 0)
            {
                foreach (DataRecord record in node.Records)
                {
                    AllocateRecord(record);
                }
            }
        }

        /// <summary>
        /// Shares come from the item of the record's top ancestor: the loop climbs ParentNode until
        /// Level.Depth is 1 or less. Twelve period buckets are keyed by string-table names, and
        /// each key is read from both the share and the record totals.
        /// </summary>
        private void AllocateRecord(DataRecord record)
        {
            BudgetNode node = record.Node;
            while (node.Level.Depth > 1)
            {
                node = node.ParentNode;
            }
            ItemNode item = node.Item;
            PeriodTotals totals = record.Totals;

            Dictionary<string, AllocationBucket> buckets = new Dictionary<string, AllocationBucket>();
            buckets.Add(StringTable.Get(752), new AllocationBucket());
            buckets.Add(StringTable.Get(753), new AllocationBucket());
            buckets.Add(StringTable.Get(754), new AllocationBucket());
            buckets.Add(StringTable.Get(755), new AllocationBucket());
            buckets.Add(StringTable.Get(756), new AllocationBucket());
            buckets.Add(StringTable.Get(757), new AllocationBucket());
            buckets.Add(StringTable.Get(758), new AllocationBucket());
            buckets.Add(StringTable.Get(759), new AllocationBucket());
            buckets.Add(StringTable.Get(760), new AllocationBucket());
            buckets.Add(StringTable.Get(761), new AllocationBucket());
            buckets.Add(StringTable.Get(762), new AllocationBucket());
            buckets.Add(StringTable.Get(763), new AllocationBucket());

            // For each share, the line with an equal Target is reused or a new one is created. For
            // each period the exact amount is share times total / 100. It is stored rounded to a
            // whole number (half to even), together with its gap up to the next whole number. Two
            // shares with the same target map to one line, and the second Add to a bucket
            // dictionary then throws ArgumentException.
            foreach (DisplayFormat share in item.Shares)
            {
                RecordLine line = null;
                foreach (RecordLine candidate in record.Lines)
                {
                    if (candidate.Target.Equals(share.Target))
                    {
                        line = candidate;
                        break;
                    }
                }
                if (line == null)
                {
                    line = record.Lines.AddNew() as RecordLine;
                    line.Target = share.Target.GetReference() as ValueFormat;
                }
                foreach (KeyValuePair<string, AllocationBucket> pair in buckets)
                {
                    PeriodValue period = ((IPeriodValues)totals).GetPeriod(pair.Key);
                    decimal value = (decimal)((IPeriodValues)share).GetPeriod(pair.Key).Value * (decimal)period.Value / 100m;
                    pair.Value.Amounts.Add(line, Math.Round(value, MidpointRounding.ToEven));
                    pair.Value.Remainders.Add(line, Math.Ceiling(value) - value);
                }
            }

            // Without lines there is nothing to spread the leftover over, and the division below
            // would throw DivideByZeroException.
            if (record.Lines.Count == 0)
            {
                return;
            }

            // The leftover is split into a whole-number base for every line plus one extra unit
            // for the lines with the largest gaps first. Example: total 100 and shares 33.33,
            // 33.33, 33.34 give amounts 33, 33, 33; rest is 1, perLine 0, extra 1, and the gaps
            // are 0.67, 0.67, 0.66. One of the 0.67 lines gets 34, so the sum is 100. For a
            // negative rest of −1 over 3 lines, perLine is −1 and extra is 2.
            foreach (KeyValuePair<string, AllocationBucket> pair in buckets)
            {
                decimal total = (decimal)((IPeriodValues)totals).GetPeriod(pair.Key).Value;
                decimal rest = total - pair.Value.Amounts.Values.Sum();
                // The divisor counts every line of the record, including any line no share
                // matched, while only the share lines in Remainders are written below.
                decimal perLine = Math.Floor(rest / record.Lines.Count);
                rest -= perLine * record.Lines.Count;
                int extra = Convert.ToInt32(rest);
                // extra is decremented on every line, so only the first extra lines in gap order
                // get the added 1.
                foreach (KeyValuePair<RecordLine, decimal> entry in pair.Value.Remainders.OrderByDescending(remainder => remainder.Value))
                {
                    ((IPeriodValues)entry.Key).GetPeriod(pair.Key).Value = pair.Value.Amounts[entry.Key] + perLine + (extra-- > 0 ? 1 : 0);
                }
            }
        }

        /// <summary>
        /// Opens the editor on the live node rather than a clone, and does not mark the page
        /// modified itself.
        /// </summary>
        private void editButton_Click(object sender, EventArgs e)
        {
            BudgetNode node = itemList.SelectedEntity as BudgetNode;
            if (node != null)
            {
                EntityEditor.Edit(node, true, StringTable.Get(75), this);
            }
        }

        /// <summary>
        /// Opens the node through EntityEditor.Open with no owner window; the page is not marked
        /// modified here.
        /// </summary>
        private void removeButton_Click(object sender, EventArgs e)
        {
            BudgetNode node = itemList.SelectedEntity as BudgetNode;
            if (node != null)
            {
                EntityEditor.Open(node, true, StringTable.Get(76), null);
            }
        }

        /// <summary>
        /// Disposes the designer components before the base class cleans up.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Lays out the inputs at the top and a group holding a toolbar and the details list. The
        /// toolbar buttons are 35 pixels wide and placed every 35 pixels. amountBox is held to
        /// 0–100. Click handlers go to five of the seven toolbar buttons, and the list's
        /// AddRequested goes to itemList_AddRequested.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new Container();
            ComponentResourceManager resources = new ComponentResourceManager(typeof(AllocationControl));
            this.descriptionLabel = new Label();
            this.descriptionBox = new ValueTextBox();
            this.amountBox = new NavigationTextBox();
            this.amountLabel = new Label();
            this.nameBox = new LookupBox();
            this.nameLabel = new Label();
            this.itemsGroup = new GroupBox();
            this.toolbar = new FlowLayoutPanel();
            this.undoButton = new Button();
            this.imageList = new ImageList(this.components);
            this.refreshButton = new Button();
            this.addChildButton = new Button();
            this.addItemButton = new Button();
            this.applyButton = new Button();
            this.editButton = new Button();
            this.hintLabel = new Label();
            this.itemList = new EntityListView();
            this.idColumn = new ColumnHeader();
            this.titleColumn = new ColumnHeader();
            this.removeButton = new Button();
            ((ISupportInitialize)(this.errorProvider)).BeginInit();
            this.itemsGroup.SuspendLayout();
            this.toolbar.SuspendLayout();
            this.SuspendLayout();
            // 
            // descriptionLabel
            // 
            this.descriptionLabel.AutoSize = true;
            this.descriptionLabel.Location = new Point(8, 65);
            this.descriptionLabel.Name = StringTable.Get(230);
            this.descriptionLabel.Size = new Size(70, 13);
            this.descriptionLabel.TabIndex = 0;
            this.descriptionLabel.Text = StringTable.Get(632);
            // 
            // descriptionBox
            // 
            this.descriptionBox.Location = new Point(120, 62);
            this.descriptionBox.Name = StringTable.Get(633);
            this.descriptionBox.Size = new Size(481, 20);
            this.descriptionBox.TabIndex = 0;
            // 
            // amountBox
            // 
            this.amountBox.AllowNavigation = false;
            this.amountBox.Location = new Point(120, 12);
            this.amountBox.Maximum = new decimal(new int[] { 100, 0, 0, 0 });
            this.amountBox.Minimum = new decimal(new int[] { 0, 0, 0, 0 });
            this.amountBox.Name = StringTable.Get(764);
            this.amountBox.Size = new Size(204, 20);
            this.amountBox.TabIndex = 2;
            // 
            // amountLabel
            // 
            this.amountLabel.AutoSize = true;
            this.amountLabel.Location = new Point(8, 15);
            this.amountLabel.Name = StringTable.Get(215);
            this.amountLabel.Size = new Size(76, 13);
            this.amountLabel.TabIndex = 2;
            this.amountLabel.Text = StringTable.Get(765);
            // 
            // nameBox
            // 
            this.nameBox.AllowDrop = true;
            this.nameBox.EmptyText = StringTable.Get(102);
            this.nameBox.Font = new Font(StringTable.Get(205), 8.25F, FontStyle.Bold, GraphicsUnit.Point, ((byte)(204)));
            this.nameBox.Location = new Point(120, 38);
            this.nameBox.Name = StringTable.Get(601);
            this.nameBox.Size = new Size(481, 20);
            this.nameBox.TabIndex = 11;
            // 
            // nameLabel
            // 
            this.nameLabel.AutoSize = true;
            this.nameLabel.Location = new Point(8, 41);
            this.nameLabel.Name = StringTable.Get(257);
            this.nameLabel.Size = new Size(24, 13);
            this.nameLabel.TabIndex = 12;
            this.nameLabel.Text = StringTable.Get(577);
            // 
            // itemsGroup
            // 
            this.itemsGroup.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
            this.itemsGroup.Controls.Add(this.toolbar);
            this.itemsGroup.Controls.Add(this.hintLabel);
            this.itemsGroup.Controls.Add(this.itemList);
            this.itemsGroup.Location = new Point(11, 88);
            this.itemsGroup.Name = StringTable.Get(550);
            this.itemsGroup.Size = new Size(594, 306);
            this.itemsGroup.TabIndex = 14;
            this.itemsGroup.TabStop = false;
            // 
            // toolbar
            // 
            this.toolbar.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
            this.toolbar.Controls.Add(this.undoButton);
            this.toolbar.Controls.Add(this.refreshButton);
            this.toolbar.Controls.Add(this.addChildButton);
            this.toolbar.Controls.Add(this.addItemButton);
            this.toolbar.Controls.Add(this.applyButton);
            this.toolbar.Controls.Add(this.editButton);
            this.toolbar.Controls.Add(this.removeButton);
            this.toolbar.Location = new Point(9, 12);
            this.toolbar.Name = StringTable.Get(766);
            this.toolbar.Size = new Size(579, 31);
            this.toolbar.TabIndex = 4;
            // 
            // undoButton
            // 
            this.undoButton.FlatAppearance.BorderColor = Color.Silver;
            this.undoButton.FlatStyle = FlatStyle.Flat;
            this.undoButton.ImageIndex = 0;
            this.undoButton.ImageList = this.imageList;
            this.undoButton.Location = new Point(0, 0);
            this.undoButton.Margin = new Padding(0);
            this.undoButton.Name = StringTable.Get(767);
            this.undoButton.Size = new Size(35, 31);
            this.undoButton.TabIndex = 0;
            this.undoButton.UseVisualStyleBackColor = true;
            // 
            // imageList
            // 
            this.imageList.ImageStream = ((ImageListStreamer)(resources.GetObject(StringTable.Get(634))));
            this.imageList.TransparentColor = Color.Transparent;
            this.imageList.Images.SetKeyName(0, StringTable.Get(718));
            this.imageList.Images.SetKeyName(1, StringTable.Get(768));
            this.imageList.Images.SetKeyName(2, StringTable.Get(680));
            this.imageList.Images.SetKeyName(3, StringTable.Get(769));
            this.imageList.Images.SetKeyName(4, StringTable.Get(770));
            this.imageList.Images.SetKeyName(5, StringTable.Get(771));
            this.imageList.Images.SetKeyName(6, StringTable.Get(772));
            this.imageList.Images.SetKeyName(7, StringTable.Get(773));
            this.imageList.Images.SetKeyName(8, StringTable.Get(774));
            this.imageList.Images.SetKeyName(9, StringTable.Get(775));
            // 
            // refreshButton
            // 
            this.refreshButton.FlatAppearance.BorderColor = Color.Silver;
            this.refreshButton.FlatStyle = FlatStyle.Flat;
            this.refreshButton.ImageIndex = 4;
            this.refreshButton.ImageList = this.imageList;
            this.refreshButton.Location = new Point(35, 0);
            this.refreshButton.Margin = new Padding(0);
            this.refreshButton.Name = StringTable.Get(776);
            this.refreshButton.Size = new Size(35, 31);
            this.refreshButton.TabIndex = 1;
            this.refreshButton.UseVisualStyleBackColor = true;
            // 
            // addChildButton
            // 
            this.addChildButton.FlatAppearance.BorderColor = Color.Silver;
            this.addChildButton.FlatStyle = FlatStyle.Flat;
            this.addChildButton.ImageIndex = 5;
            this.addChildButton.ImageList = this.imageList;
            this.addChildButton.Location = new Point(70, 0);
            this.addChildButton.Margin = new Padding(0);
            this.addChildButton.Name = StringTable.Get(777);
            this.addChildButton.Size = new Size(35, 31);
            this.addChildButton.TabIndex = 2;
            this.addChildButton.UseVisualStyleBackColor = true;
            this.addChildButton.Click += new EventHandler(this.addChildButton_Click);
            // 
            // addItemButton
            // 
            this.addItemButton.FlatAppearance.BorderColor = Color.Silver;
            this.addItemButton.FlatStyle = FlatStyle.Flat;
            this.addItemButton.ImageIndex = 6;
            this.addItemButton.ImageList = this.imageList;
            this.addItemButton.Location = new Point(105, 0);
            this.addItemButton.Margin = new Padding(0);
            this.addItemButton.Name = StringTable.Get(778);
            this.addItemButton.Size = new Size(35, 31);
            this.addItemButton.TabIndex = 3;
            this.addItemButton.UseVisualStyleBackColor = true;
            this.addItemButton.Click += new EventHandler(this.addItemButton_Click);
            // 
            // applyButton
            // 
            this.applyButton.FlatAppearance.BorderColor = Color.Silver;
            this.applyButton.FlatStyle = FlatStyle.Flat;
            this.applyButton.ImageIndex = 9;
            this.applyButton.ImageList = this.imageList;
            this.applyButton.Location = new Point(140, 0);
            this.applyButton.Margin = new Padding(0);
            this.applyButton.Name = StringTable.Get(779);
            this.applyButton.Size = new Size(35, 31);
            this.applyButton.TabIndex = 4;
            this.applyButton.UseVisualStyleBackColor = true;
            this.applyButton.Click += new EventHandler(this.applyButton_Click);
            // 
            // editButton
            // 
            this.editButton.FlatAppearance.BorderColor = Color.Silver;
            this.editButton.FlatStyle = FlatStyle.Flat;
            this.editButton.ImageIndex = 2;
            this.editButton.ImageList = this.imageList;
            this.editButton.Location = new Point(175, 0);
            this.editButton.Margin = new Padding(0);
            this.editButton.Name = StringTable.Get(780);
            this.editButton.Size = new Size(35, 31);
            this.editButton.TabIndex = 5;
            this.editButton.UseVisualStyleBackColor = true;
            this.editButton.Click += new EventHandler(this.editButton_Click);
            // 
            // hintLabel
            // 
            this.hintLabel.AutoSize = true;
            this.hintLabel.Location = new Point(6, 46);
            this.hintLabel.Name = StringTable.Get(237);
            this.hintLabel.Size = new Size(91, 13);
            this.hintLabel.TabIndex = 1;
            this.hintLabel.Text = StringTable.Get(781);
            // 
            // itemList
            // 
            this.itemList.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
            this.itemList.BackColor = SystemColors.Info;
            this.itemList.Columns.AddRange(new ColumnHeader[] { this.idColumn, this.titleColumn });
            this.itemList.ItemBackColor = SystemColors.Info;
            this.itemList.Font = new Font(StringTable.Get(205), 8.25F);
            this.itemList.LayoutKey = StringTable.Get(538);
            this.itemList.FullRowSelect = true;
            this.itemList.GridLines = true;
            this.itemList.HeaderStyle = ColumnHeaderStyle.Nonclickable;
            this.itemList.HideSelection = false;
            this.itemList.Location = new Point(6, 62);
            this.itemList.MultiSelect = false;
            this.itemList.Name = StringTable.Get(782);
            this.itemList.RootEntity = null;
            this.itemList.ShowItemToolTips = true;
            this.itemList.Size = new Size(582, 241);
            this.itemList.Filter = null;
            this.itemList.TabIndex = 0;
            this.itemList.UseCompatibleStateImageBehavior = false;
            this.itemList.View = View.Details;
            this.itemList.Navigation = null;
            this.itemList.AddRequested += new AddRequestedEventHandler(this.itemList_AddRequested);
            // 
            // idColumn
            // 
            this.idColumn.Text = StringTable.Get(238);
            this.idColumn.Width = 53;
            // 
            // titleColumn
            // 
            this.titleColumn.Text = StringTable.Get(234);
            this.titleColumn.Width = 507;
            // 
            // removeButton
            // 
            this.removeButton.FlatAppearance.BorderColor = Color.Silver;
            this.removeButton.FlatStyle = FlatStyle.Flat;
            this.removeButton.ImageIndex = 3;
            this.removeButton.ImageList = this.imageList;
            this.removeButton.Location = new Point(210, 0);
            this.removeButton.Margin = new Padding(0);
            this.removeButton.Name = StringTable.Get(783);
            this.removeButton.Size = new Size(35, 31);
            this.removeButton.TabIndex = 6;
            this.removeButton.UseVisualStyleBackColor = true;
            this.removeButton.Click += new EventHandler(this.removeButton_Click);
            // 
            // AllocationControl
            // 
            this.AutoScaleMode = AutoScaleMode.None;
            this.Controls.Add(this.itemsGroup);
            this.Controls.Add(this.nameBox);
            this.Controls.Add(this.nameLabel);
            this.Controls.Add(this.amountBox);
            this.Controls.Add(this.amountLabel);
            this.Controls.Add(this.descriptionBox);
            this.Controls.Add(this.descriptionLabel);
            this.SetDockMode(DockMode.None);
            this.SetSizeMode(SizeMode.None);
            this.MinimumSize = new Size(613, 66);
            this.Name = StringTable.Get(784);
            this.Size = new Size(617, 407);
            ((ISupportInitialize)(this.errorProvider)).EndInit();
            this.itemsGroup.ResumeLayout(false);
            this.itemsGroup.PerformLayout();
            this.toolbar.ResumeLayout(false);
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        /// <summary>
        /// Working state for one period in AllocateRecord: each share line's rounded amount, and
        /// its gap to the next whole number that later ranks the lines for leftover units. Both
        /// dictionaries start empty in the constructor.
        /// </summary>
        private class AllocationBucket
        {
            private Dictionary<RecordLine, decimal> amounts;
            private Dictionary<RecordLine, decimal> remainders;

            public Dictionary<RecordLine, decimal> Amounts
            {
                get { return amounts; }
                set { amounts = value; }
            }

            public Dictionary<RecordLine, decimal> Remainders
            {
                get { return remainders; }
                set { remainders = value; }
            }

            public AllocationBucket()
            {
                Remainders = new Dictionary<RecordLine, decimal>();
                Amounts = new Dictionary<RecordLine, decimal>();
            }
        }
    }
}
