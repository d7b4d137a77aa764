/*
 * A WinForms panel edits a FileRecord entity. BindControls ties each input control to a FileRecord
 * key and registers it with the base page. It also points the item list at the record's lines,
 * with two index orderings. Adding an item lets the user pick an account and then add either one
 * bare line or one line per chosen state. The form panel is enabled only while the record's
 * entries validate or there are none.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using Checks;
using Collections2;
using App.Contexts;
using Combos;
using Commands;
using LayoutNamespace;
using LineItems;
using ListEvents;
using ListHandlers;
using Lists;
using ListViews;
using Logging;
using LogBoxes;
using NodeCollections;
using NodeFlags;
using NodeInterop;
using NodeKinds;
using Protect_System;
using Records;
using Selections;
using SizeNamespace;
using TextEditing;
using Validation;
using Wrapping;

namespace Browser
{
    public partial class RecordBrowserPanel : App.Shortcuts.PageBinding
    {
        /// <summary>
        /// Casts the base entity to FileRecord, so a bound entity of another type throws
        /// InvalidCastException here.
        /// </summary>
        FileRecord Record { get { return (FileRecord)base.GetEntity(); } }

        public RecordBrowserPanel()
            : base()
        {
            components = null;
            InitializeComponent();
        }

        protected override void BindControls()
        {
            // Every bound control takes the same two steps: Bind to a FileRecord key, then
            // RegisterControl.
            pageSizeBox.Bind(FileRecord.PageSizeKey);
            RegisterControl(pageSizeBox);

            searchBox.Bind(FileRecord.SearchKey);
            RegisterControl(searchBox);

            optionCheck.Bind(FileRecord.OptionKey);
            RegisterControl(optionCheck);

            categoryBox.Bind(FileRecord.CategoryKey);
            RegisterControl(categoryBox);

            ((ITextEditor)formPanel).Bind(FileRecord.FormKey);
            RegisterControl(formPanel);

            filterBox.Bind(FileRecord.FilterKey);
            RegisterControl(filterBox);

            ((IRecordList)itemList).SetSource(new ArgumentList(FileRecord.LinesKey));
            // One index orders lines by account and then account title, the other by line name.
            IndexProvider indexes = new IndexProvider();
            indexes.Add(new ArgumentList(new ArgumentValue[] { LineItem.AccountKey, Account.TitleKey }));
            indexes.Add(new ArgumentList(LineItem.NameKey));
            ((IRecordList)itemList).Indexes = indexes;
            ((IRecordList)itemList).SetFirstLink(firstLink);
            ((IRecordList)itemList).SetLastLink(lastLink);
            RegisterControl(itemList);

            dateBox.Bind(FileRecord.DateKey);
            RegisterControl(dateBox);
        }

        /// <summary>
        /// An empty entry list counts as acceptable, so the form panel stays enabled before any
        /// entry exists.
        /// </summary>
        void CategoryBox_SelectionChanged(object sender, EventArgs e)
        {
            ((ITextEditor)formPanel).SetEnabled(((IValidatable)Record.GetEntries()).Validate() || Record.GetEntries().Count() == 0);
        }

        public override void RefreshState()
        {
            // The base refresh runs first, then the enable rule is applied again so the form panel
            // matches the reloaded record.
            base.RefreshState();
            ((ITextEditor)formPanel).SetEnabled(((IValidatable)Record.GetEntries()).Validate() || Record.GetEntries().Count() == 0);
        }

        void ItemList_ItemAdding(object sender, ItemAddingEventArgs e)
        {
            try
            {
                ChoiceItem picker = new ChoiceItem();
                ((IMenuCommandInfo)picker).Caption = StringTable.Get(57);
                picker.IsModal = true;
                picker.MultiSelect = false;
                picker.Result = new BindingResult(Account.ListKey);
                // The `as` cast gives null on cancel or on a non-Account result; then nothing is
                // added and e.Handled is left unchanged.
                Account account = WindowManager.ShowPicker(picker) as Account;
                if (account != null)
                {
                    LineItem line;
                    // Answering No leads to a state multi-picker; any other answer adds a single
                    // line carrying only the account.
                    if (MessageBox.Show(StringTable.Get(275), StringTable.Get(276), MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.No)
                    {
                        ChoiceItem statePicker = new ChoiceItem();
                        ((IMenuCommandInfo)statePicker).Caption = AccountState.FromKind(account.GetState().GetKind()).GetTitle();
                        statePicker.IsModal = true;
                        statePicker.MultiSelect = true;
                        statePicker.Result = new BindingResult(AccountState.ChildrenKey);
                        // Each selected state yields its own line, so three states give three
                        // lines sharing one account. A null selection adds nothing.
                        SelectionCollection states = WindowManager.ShowMultiPicker(statePicker, statePicker.Result);
                        if (states != null)
                        {
                            foreach (AccountState state in states)
                            {
                                line = (LineItem)Record.GetLines().AddNew();
                                line.SetAccount((Account)account.GetAccount());
                                line.Name().SetValue(state.GetName());
                                line.Amount().SetValue(state.GetAmount());
                            }
                        }
                    }
                    else
                    {
                        line = (LineItem)Record.GetLines().AddNew();
                        line.SetAccount((Account)account.GetAccount());
                    }
                    ((IRecordList)itemList).ClearItems();
                    ((IRecordList)itemList).RefreshState();
                    NotifyChanged();
                    e.Handled = true;
                }
            }
            catch (Exception ex)
            {
                // Exceptions are logged and swallowed, and lines added before the failure remain
                // in the record.
                ErrorLog.Write(ex);
            }
        }

        protected override void Dispose(bool disposing)
        {
            // components is null unless assigned after construction, and the check covers that
            // case.
            if (disposing && components != null)
            {
                components.Dispose();
            }

            base.Dispose(disposing);
        }

        /// <summary>
        /// Control names and texts come from StringTable by index, and the page size spinner is
        /// limited to 0 through 100.
        /// </summary>
        void InitializeComponent()
        {
            statusLabel = new Label();
            categoryBox = new ChoiceComboBox();
            pageSizeBox = new NumericSpin();
            pageSizeLabel = new Label();
            optionCheck = new OptionCheckBox();
            searchBox = new ValueTextBox();
            searchLabel = new Label();
            formPanel = new LogTextBox();
            tabs = new TabControl();
            formTab = new TabPage();
            listTab = new TabPage();
            firstLink = new LinkLabel();
            lastLink = new LinkLabel();
            itemList = new RecordListView();
            nameColumn = new ColumnHeader();
            valueColumn = new ColumnHeader();
            filterBox = new ValueTextBox();
            filterLabel = new Label();
            countLabel = new Label();
            dateBox = new ValueTextBox();
            ((System.ComponentModel.ISupportInitialize)errorProvider).BeginInit();
            tabs.SuspendLayout();
            formTab.SuspendLayout();
            listTab.SuspendLayout();
            base.SuspendLayout();
            statusLabel.AutoSize = true;
            statusLabel.Location = new System.Drawing.Point(13, 114);
            statusLabel.Name = StringTable.Get(277);
            statusLabel.Size = new System.Drawing.Size(96, 13);
            statusLabel.TabIndex = 67;
            statusLabel.Text = StringTable.Get(278);
            categoryBox.SetAutoLoad(true);
            categoryBox.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            categoryBox.FormattingEnabled = true;
            categoryBox.Location = new System.Drawing.Point(181, 111);
            categoryBox.Name = StringTable.Get(279);
            categoryBox.Size = new System.Drawing.Size(205, 21);
            categoryBox.TabIndex = 65;
            categoryBox.AddSelectionChanged(new System.EventHandler(CategoryBox_SelectionChanged));
            pageSizeBox.Location = new System.Drawing.Point(181, 12);
            pageSizeBox.SetMaximum(new decimal(new int[] { 100, 0, 0, 0 }));
            pageSizeBox.SetMinimum(new decimal(new int[] { 0, 0, 0, 0 }));
            pageSizeBox.Name = StringTable.Get(280);
            pageSizeBox.Size = new System.Drawing.Size(76, 20);
            pageSizeBox.TabIndex = 64;
            pageSizeLabel.AutoSize = true;
            pageSizeLabel.Location = new System.Drawing.Point(10, 15);
            pageSizeLabel.Name = StringTable.Get(240);
            pageSizeLabel.Size = new System.Drawing.Size(51, 13);
            pageSizeLabel.TabIndex = 63;
            pageSizeLabel.Text = StringTable.Get(281);
            optionCheck.AutoSize = true;
            optionCheck.Location = new System.Drawing.Point(181, 88);
            optionCheck.Name = StringTable.Get(282);
            optionCheck.Size = new System.Drawing.Size(144, 17);
            optionCheck.TabIndex = 62;
            optionCheck.Text = StringTable.Get(283);
            optionCheck.UseVisualStyleBackColor = true;
            searchBox.Anchor = ((AnchorStyles.Top | AnchorStyles.Left) | AnchorStyles.Right);
            searchBox.Location = new System.Drawing.Point(181, 38);
            searchBox.Name = StringTable.Get(284);
            searchBox.Size = new System.Drawing.Size(409, 20);
            searchBox.TabIndex = 60;
            searchLabel.AutoSize = true;
            searchLabel.Location = new System.Drawing.Point(10, 41);
            searchLabel.Name = StringTable.Get(237);
            searchLabel.Size = new System.Drawing.Size(141, 13);
            searchLabel.TabIndex = 61;
            searchLabel.Text = StringTable.Get(285);
            formPanel.AutoScroll = true;
            formPanel.Dock = System.Windows.Forms.DockStyle.Top;
            ((ITextEditor)formPanel).SetPlaceholder(null);
            ((ITextEditor)formPanel).SetEnabled(true);
            formPanel.Location = new System.Drawing.Point(3, 3);
            formPanel.Name = StringTable.Get(286);
            ((IWordWrap)formPanel).SetWordWrap(false);
            formPanel.Size = new System.Drawing.Size(560, 256);
            formPanel.TabIndex = 68;
            tabs.Anchor = ((AnchorStyles.Top | AnchorStyles.Bottom) | AnchorStyles.Left) | AnchorStyles.Right;
            tabs.Controls.Add(formTab);
            tabs.Controls.Add(listTab);
            tabs.Location = new System.Drawing.Point(16, 162);
            tabs.Name = StringTable.Get(287);
            tabs.SelectedIndex = 0;
            tabs.Size = new System.Drawing.Size(574, 263);
            tabs.TabIndex = 69;
            formTab.Controls.Add(formPanel);
            formTab.Location = new System.Drawing.Point(4, 22);
            formTab.Name = StringTable.Get(288);
            formTab.Padding = new System.Windows.Forms.Padding(3);
            formTab.Size = new System.Drawing.Size(566, 237);
            formTab.TabIndex = 0;
            formTab.Text = StringTable.Get(289);
            formTab.UseVisualStyleBackColor = true;
            listTab.Controls.Add(firstLink);
            listTab.Controls.Add(lastLink);
            listTab.Controls.Add(itemList);
            listTab.Location = new System.Drawing.Point(4, 22);
            listTab.Name = StringTable.Get(290);
            listTab.Padding = new System.Windows.Forms.Padding(3);
            listTab.Size = new System.Drawing.Size(527, 237);
            listTab.TabIndex = 1;
            listTab.Text = StringTable.Get(291);
            listTab.UseVisualStyleBackColor = true;
            firstLink.Anchor = AnchorStyles.Top | AnchorStyles.Right;
            firstLink.AutoSize = true;
            firstLink.Location = new System.Drawing.Point(415, 7);
            firstLink.Name = StringTable.Get(292);
            firstLink.Size = new System.Drawing.Size(57, 13);
            firstLink.TabIndex = 9;
            firstLink.TabStop = true;
            firstLink.Text = StringTable.Get(270);
            lastLink.Anchor = AnchorStyles.Top | AnchorStyles.Right;
            lastLink.AutoSize = true;
            lastLink.Location = new System.Drawing.Point(471, 7);
            lastLink.Name = StringTable.Get(293);
            lastLink.Size = new System.Drawing.Size(50, 13);
            lastLink.TabIndex = 10;
            lastLink.TabStop = true;
            lastLink.Text = StringTable.Get(272);
            ((IRecordList)itemList).SetAllowDelete(false);
            itemList.Anchor = ((AnchorStyles.Top | AnchorStyles.Bottom) | AnchorStyles.Left) | AnchorStyles.Right;
            itemList.BackColor = System.Drawing.SystemColors.Info;
            ((IRecordList)itemList).SetAllowEdit(false);
            itemList.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] { nameColumn, valueColumn });
            itemList.SetAlternateColor(System.Drawing.SystemColors.Info);
            itemList.Font = new System.Drawing.Font(StringTable.Get(205), 8.25f);
            ((IRecordList)itemList).SetEmptyText(StringTable.Get(102));
            itemList.FullRowSelect = true;
            itemList.GridLines = true;
            itemList.HeaderStyle = System.Windows.Forms.ColumnHeaderStyle.Nonclickable;
            itemList.HideSelection = false;
            itemList.Location = new System.Drawing.Point(6, 23);
            itemList.MultiSelect = false;
            itemList.Name = StringTable.Get(294);
            ((IRecordList)itemList).SetFilterState(null);
            itemList.ShowItemToolTips = true;
            itemList.Size = new System.Drawing.Size(515, 208);
            ((IRecordList)itemList).SetGroupField(null);
            itemList.TabIndex = 8;
            itemList.UseCompatibleStateImageBehavior = false;
            itemList.View = System.Windows.Forms.View.Details;
            ((IRecordList)itemList).SetNavigation(null);
            ((IRecordList)itemList).AddItemAdding(new ItemAddingEventHandler(ItemList_ItemAdding));
            nameColumn.Text = StringTable.Get(295);
            nameColumn.Width = 300;
            valueColumn.Text = StringTable.Get(296);
            valueColumn.Width = 200;
            filterBox.Anchor = ((AnchorStyles.Top | AnchorStyles.Left) | AnchorStyles.Right);
            filterBox.Location = new System.Drawing.Point(181, 62);
            filterBox.Name = StringTable.Get(297);
            filterBox.Size = new System.Drawing.Size(409, 20);
            filterBox.TabIndex = 70;
            filterLabel.AutoSize = true;
            filterLabel.Location = new System.Drawing.Point(10, 65);
            filterLabel.Name = StringTable.Get(230);
            filterLabel.Size = new System.Drawing.Size(165, 13);
            filterLabel.TabIndex = 71;
            filterLabel.Text = StringTable.Get(298);
            countLabel.AutoSize = true;
            countLabel.Location = new System.Drawing.Point(265, 15);
            countLabel.Name = StringTable.Get(257);
            countLabel.Size = new System.Drawing.Size(94, 13);
            countLabel.TabIndex = 72;
            countLabel.Text = StringTable.Get(299);
            dateBox.Anchor = ((AnchorStyles.Top | AnchorStyles.Left) | AnchorStyles.Right);
            dateBox.Location = new System.Drawing.Point(365, 12);
            dateBox.Name = StringTable.Get(300);
            dateBox.Size = new System.Drawing.Size(225, 20);
            dateBox.TabIndex = 73;
            base.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            base.Controls.Add(dateBox);
            base.Controls.Add(countLabel);
            base.Controls.Add(filterBox);
            base.Controls.Add(filterLabel);
            base.Controls.Add(tabs);
            base.Controls.Add(statusLabel);
            base.Controls.Add(categoryBox);
            base.Controls.Add(pageSizeBox);
            base.Controls.Add(pageSizeLabel);
            base.Controls.Add(optionCheck);
            base.Controls.Add(searchBox);
            base.Controls.Add(searchLabel);
            base.SetDockMode(DockMode.None);
            base.SetSizeMode(SizeMode.None);
            this.MinimumSize = new System.Drawing.Size(562, 343);
            base.Name = StringTable.Get(301);
            base.Size = new System.Drawing.Size(601, 438);
            ((System.ComponentModel.ISupportInitialize)errorProvider).EndInit();
            tabs.ResumeLayout(false);
            formTab.ResumeLayout(false);
            listTab.ResumeLayout(false);
            listTab.PerformLayout();
            base.ResumeLayout(false);
            base.PerformLayout();
        }
    }
}
