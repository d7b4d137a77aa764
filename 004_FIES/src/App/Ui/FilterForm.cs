#region

using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using App.Actions;
using App.Shortcuts;
using Collections2;
using Commands;
using Editors.Create;
using Editors.Lookup;
using Entities;
using LayoutNamespace;
using Logging;
using App.Contexts;
using NodeCollections;
using NodeFlags;
using NodeInterop;
using NodeKinds;
using Protect_System;
using ResourceRoot;
using SizeNamespace;

#endregion

namespace App.Ui {
    /// <summary>
    ///     Picks a key through three linked level lists and edits its values.
    /// </summary>
    public class FilterForm : PageBinding {
        #region Events

        /// <summary>
        /// Raised through OnValueChanged when the key, sub-key, value one or value two changes.
        /// </summary>
        private event EventHandler changed;

        /// <summary>
        ///     Adds a handler that is called when the value has been changed.
        /// </summary>
        /// <param name="handler">The handler.</param>
        public void AddChangedHandler(EventHandler handler) {
            this.changed += handler;
        }

        /// <summary>
        ///     Removes a handler added with <see cref="AddChangedHandler" />.
        /// </summary>
        /// <param name="handler">The handler.</param>
        public void RemoveChangedHandler(EventHandler handler) {
            this.changed -= handler;
        }

        #endregion

        #region Properties

        /// <summary>
        /// A direct cast, so a current object that is not a Property throws. A null current object
        /// gives null.
        /// </summary>
        private Property CurrentProperty {
            get { return (Property) this.GetEntity(); }
        }

        #endregion

        #region Constructors

        /// <summary>
        ///     Initializes a new instance of the <see cref="FilterForm" /> class.
        /// </summary>
        public FilterForm() {
            this.InitializeComponent();
        }

        #endregion

        #region Methods

        /// <summary>
        /// Binds the key, sub-key and value fields to the current property and registers them. It
        /// also sets each level list's type id and display columns.
        /// </summary>
        protected override void BindControls() {
            this.cbKey.BindTo((BindingMode) Property.KeyProperty);
            this.RegisterControl(this.cbKey);
            this.cbSubKey.BindTo((BindingMode) Property.SubKeyProperty);
            this.cbSubKey.SetSources(this.cbKey, null);
            this.RegisterControl(this.cbSubKey);
            this.txtValueOne.BindTo((BindingMode) Property.ValueOneProperty);
            this.RegisterControl(this.txtValueOne);
            this.txtValueTwo.BindTo((BindingMode) Property.ValueTwoProperty);
            this.RegisterControl(this.txtValueTwo);
            this.txtValueThree.BindTo((BindingMode) Property.ValueThreeProperty);
            this.RegisterControl(this.txtValueThree);
            this.cbLevel1.SetTypeId(510);
            this.cbLevel2.SetTypeId(511);
            this.cbLevel3.SetTypeId(512);

            // Level three shows one column reached through its parent chain, and level two one
            // column through its parent.
            BindingResult columns = new BindingResult();
            columns.AddColumn(new ArgumentList(new ArgumentValue[] {
                PathKeys.ParentProperty, FivePanelEvents.ParentProperty, AccountState.NameProperty
            }));
            this.cbLevel3.SetDisplayColumns(columns);

            columns = new BindingResult();
            columns.AddColumn(new ArgumentList(new ArgumentValue[] {
                FivePanelEvents.ParentProperty, AccountState.NameProperty
            }));
            this.cbLevel2.SetDisplayColumns(columns);

            // The key list shows the name at each of the three levels, then its code and its name.
            columns = new BindingResult();
            columns.AddColumn(new ArgumentList(new ArgumentValue[] {
                ResourceKeys.LevelOneProperty, AccountState.NameProperty
            }));
            columns.AddColumn(new ArgumentList(new ArgumentValue[] {
                ResourceKeys.LevelTwoProperty, AccountState.NameProperty
            }));
            columns.AddColumn(new ArgumentList(new ArgumentValue[] {
                ResourceKeys.LevelThreeProperty, AccountState.NameProperty
            }));
            columns.AddColumn(new ArgumentList((BindingMode) ResourceKeys.CodeProperty));
            columns.AddColumn(new ArgumentList((BindingMode) ResourceKeys.NameProperty));
            ((MonthEditor) this.cbKey).SetDisplayColumns(columns);
        }

        /// <summary>
        /// Disables the panel when nothing is current. The levels are loaded before the base
        /// refresh runs.
        /// </summary>
        public override void RefreshState() {
            this.Enabled = this.CurrentProperty != null;
            this.setValue();
            base.RefreshState();
        }

        public override BindingResult BuildNode(ActionContext context) {
            BindingResult item = base.BuildNode(context);
            return item;
        }

        /// <summary>
        ///     Method to raise the changed event.
        /// </summary>
        /// <param name="sender">The sender.</param>
        /// <param name="e">The <see cref="EventArgs" /> instance containing the event data.</param>
        protected void OnValueChanged(object sender, EventArgs e) {
            // Raising with no subscribers does nothing.
            if (this.changed != null) {
                this.changed(sender, e);
            }
        }

        /// <summary>
        /// Does nothing when there is no current property. A null key clears all three levels. The
        /// guard stops the selection handlers from rewriting the levels while they are loaded.
        /// </summary>
        private void setValue() {
            if (this.CurrentProperty != null) {
                ResourceKeys value = this.CurrentProperty.GetResourceKey();
                this.settingValue = true;
                try {
                    this.cbLevel1.SetSelected(value != null ? value.GetLevelOne() : null);
                    this.cbLevel2.SetSelected(value != null ? value.GetLevelTwo() : null);
                    this.cbLevel3.SetSelected(value != null ? value.GetLevelThree() : null);
                    this.updateFilters();
                } finally {
                    this.settingValue = false;
                }
            }
        }

        /// <summary>
        /// Each list is narrowed by the deepest level chosen above it. For example, with only level
        /// one chosen, level three is filtered through the two-step parent path and the key list by
        /// LevelOne. A null filter leaves a list unfiltered.
        /// </summary>
        private void updateFilters() {
            NavigationContext filter = null;
            if (this.cbLevel1.GetSelected() != null) {
                filter = new CommandBinding(FivePanelEvents.ParentProperty,
                    new ConstantValue(this.cbLevel1.GetSelected()));
            }
            this.cbLevel2.SetFilter(filter);

            filter = null;
            if (this.cbLevel2.GetSelected() != null) {
                filter = new CommandBinding(PathKeys.ParentProperty,
                    new ConstantValue(this.cbLevel2.GetSelected()));
            } else if (this.cbLevel1.GetSelected() != null) {
                filter = new CommandBinding(
                    new ArgumentList(new ArgumentValue[] { PathKeys.ParentProperty, FivePanelEvents.ParentProperty }),
                    new ConstantValue(this.cbLevel1.GetSelected()));
            }
            this.cbLevel3.SetFilter(filter);

            filter = null;
            if (this.cbLevel3.GetSelected() != null) {
                filter = new CommandBinding(ResourceKeys.LevelThreeProperty,
                    new ConstantValue(this.cbLevel3.GetSelected()));
            } else if (this.cbLevel2.GetSelected() != null) {
                filter = new CommandBinding(ResourceKeys.LevelTwoProperty,
                    new ConstantValue(this.cbLevel2.GetSelected()));
            } else if (this.cbLevel1.GetSelected() != null) {
                filter = new CommandBinding(ResourceKeys.LevelOneProperty,
                    new ConstantValue(this.cbLevel1.GetSelected()));
            }
            ((MonthEditor) this.cbKey).SetFilter(filter);
        }

        /// <summary>
        /// Choosing a new top level clears both lower levels, because they may belong to a
        /// different branch. The settingValue guard keeps the SetSelected calls below from
        /// re-entering the other level handlers.
        /// </summary>
        private void onLevelOneChanged(object sender, EventArgs e) {
            try {
                if (this.settingValue) {
                    return;
                }
                this.settingValue = true;
                try {
                    this.cbLevel2.SetSelected((AccountState) null);
                    this.cbLevel3.SetSelected((AccountState) null);
                    this.updateFilters();
                } finally {
                    this.settingValue = false;
                }
            } catch (Exception ex) {
                ErrorLog.Write(ex);
            }
        }

        /// <summary>
        /// Level three is cleared before level one is filled from this entry's parent, so the three
        /// lists never show entries from different branches.
        /// </summary>
        private void onLevelTwoChanged(object sender, EventArgs e) {
            try {
                if (this.settingValue) {
                    return;
                }
                this.settingValue = true;
                try {
                    this.cbLevel3.SetSelected((AccountState) null);
                    FivePanelEvents levelTwo = this.cbLevel2.GetSelected() as FivePanelEvents;
                    if (levelTwo != null) {
                        this.cbLevel1.SetSelected(levelTwo.GetParent());
                    }
                    this.updateFilters();
                } finally {
                    this.settingValue = false;
                }
            } catch (Exception ex) {
                ErrorLog.Write(ex);
            }
        }

        /// <summary>
        /// Choosing a level-three entry fills both higher levels from its parent chain. Without the
        /// guard, setting level two here would fire onLevelTwoChanged, which would clear the level
        /// three just chosen.
        /// </summary>
        private void onLevelThreeChanged(object sender, EventArgs e) {
            try {
                if (this.settingValue) {
                    return;
                }
                this.settingValue = true;
                try {
                    PathKeys levelThree = this.cbLevel3.GetSelected() as PathKeys;
                    if (levelThree != null) {
                        this.cbLevel2.SetSelected(levelThree.GetParent());
                        this.cbLevel1.SetSelected(levelThree.GetParent().GetParent());
                    }
                    this.updateFilters();
                } finally {
                    this.settingValue = false;
                }
            } catch (Exception ex) {
                ErrorLog.Write(ex);
            }
        }

        /// <summary>
        /// Syncs the level lists from the key stored on the current property rather than from the
        /// sender. When the key is cleared, the levels and filters stay as they were. Listeners are
        /// told even then.
        /// </summary>
        private void onKeyChanged(object sender, EventArgs e) {
            try {
                if (this.settingValue) {
                    return;
                }
                this.settingValue = true;
                try {
                    ResourceKeys value = this.CurrentProperty.GetResourceKey();
                    if (value != null) {
                        this.cbLevel1.SetSelected(value.GetLevelOne());
                        this.cbLevel2.SetSelected(value.GetLevelTwo());
                        this.cbLevel3.SetSelected(value.GetLevelThree());
                        this.updateFilters();
                    }
                } finally {
                    this.settingValue = false;
                }
                // This is raised only after the guard is cleared.
                this.OnValueChanged(sender, e);
            } catch (Exception ex) {
                ErrorLog.Write(ex);
            }
        }

        private void onFieldChanged(object sender, EventArgs e) {
            try {
                this.OnValueChanged(sender, e);
            } catch (Exception ex) {
                ErrorLog.Write(ex);
            }
        }

        protected override void Dispose(bool disposing) {
            if (disposing && this.components != null) {
                this.components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent() {
            this.cbLevel3 = new MonthEditor();
            this.cbLevel2 = new MonthEditor();
            this.cbLevel1 = new MonthEditor();
            this.lblLevel3 = new Label();
            this.lblValueTwo = new Label();
            this.lblLevel2 = new Label();
            this.lblValueOne = new Label();
            this.lblLevel1 = new Label();
            this.lblSubKey = new Label();
            this.lblKey = new Label();
            this.txtValueTwo = new ValueTextBox();
            this.txtValueOne = new ValueTextBox();
            this.cbSubKey = new CreateLookupBox();
            this.cbKey = new LookupBox();
            this.tableLayoutPanel = new TableLayoutPanel();
            this.rightPanel = new Panel();
            this.txtValueThree = new ValueTextBox();
            this.lblValueThree = new Label();
            this.leftPanel = new Panel();
            ((ISupportInitialize) this.errorProvider).BeginInit();
            this.tableLayoutPanel.SuspendLayout();
            this.rightPanel.SuspendLayout();
            this.leftPanel.SuspendLayout();
            this.SuspendLayout();
            //
            // cbLevel3
            //
            this.cbLevel3.AllowDrop = true;
            this.cbLevel3.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
            this.cbLevel3.Font = new Font(StringTable.Get(205), 8.25f, FontStyle.Bold, GraphicsUnit.Point, 204);
            this.cbLevel3.Location = new Point(71, 55);
            this.cbLevel3.Name = StringTable.Get(206);
            this.cbLevel3.Size = new Size(216, 20);
            this.cbLevel3.TabIndex = 6;
            this.cbLevel3.AddSelectionChangedHandler(this.onLevelThreeChanged);
            //
            // cbLevel2
            //
            this.cbLevel2.AllowDrop = true;
            this.cbLevel2.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
            this.cbLevel2.Font = new Font(StringTable.Get(205), 8.25f, FontStyle.Bold, GraphicsUnit.Point, 204);
            this.cbLevel2.Location = new Point(71, 29);
            this.cbLevel2.Name = StringTable.Get(207);
            this.cbLevel2.Size = new Size(216, 20);
            this.cbLevel2.TabIndex = 4;
            this.cbLevel2.AddSelectionChangedHandler(this.onLevelTwoChanged);
            //
            // cbLevel1
            //
            this.cbLevel1.AllowDrop = true;
            this.cbLevel1.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
            this.cbLevel1.Font = new Font(StringTable.Get(205), 8.25f, FontStyle.Bold, GraphicsUnit.Point, 204);
            this.cbLevel1.Location = new Point(71, 3);
            this.cbLevel1.Name = StringTable.Get(208);
            this.cbLevel1.Size = new Size(216, 20);
            this.cbLevel1.TabIndex = 2;
            this.cbLevel1.AddSelectionChangedHandler(this.onLevelOneChanged);
            //
            // lblLevel3
            //
            this.lblLevel3.AutoSize = true;
            this.lblLevel3.Location = new Point(1, 58);
            this.lblLevel3.Name = StringTable.Get(209);
            this.lblLevel3.Size = new Size(38, 13);
            this.lblLevel3.TabIndex = 5;
            this.lblLevel3.Text = StringTable.Get(210);
            //
            // lblValueTwo
            //
            this.lblValueTwo.AutoSize = true;
            this.lblValueTwo.Location = new Point(150, 58);
            this.lblValueTwo.Name = StringTable.Get(211);
            this.lblValueTwo.Size = new Size(35, 13);
            this.lblValueTwo.TabIndex = 6;
            this.lblValueTwo.Text = StringTable.Get(212);
            //
            // lblLevel2
            //
            this.lblLevel2.AutoSize = true;
            this.lblLevel2.Location = new Point(1, 32);
            this.lblLevel2.Name = StringTable.Get(213);
            this.lblLevel2.Size = new Size(43, 13);
            this.lblLevel2.TabIndex = 3;
            this.lblLevel2.Text = StringTable.Get(214);
            //
            // lblValueOne
            //
            this.lblValueOne.AutoSize = true;
            this.lblValueOne.Location = new Point(3, 58);
            this.lblValueOne.Name = StringTable.Get(215);
            this.lblValueOne.Size = new Size(70, 13);
            this.lblValueOne.TabIndex = 4;
            this.lblValueOne.Text = StringTable.Get(216);
            //
            // lblLevel1
            //
            this.lblLevel1.AutoSize = true;
            this.lblLevel1.Location = new Point(1, 6);
            this.lblLevel1.Name = StringTable.Get(217);
            this.lblLevel1.Size = new Size(43, 13);
            this.lblLevel1.TabIndex = 1;
            this.lblLevel1.Text = StringTable.Get(218);
            //
            // lblSubKey
            //
            this.lblSubKey.AutoSize = true;
            this.lblSubKey.Location = new Point(3, 32);
            this.lblSubKey.Name = StringTable.Get(219);
            this.lblSubKey.Size = new Size(39, 13);
            this.lblSubKey.TabIndex = 2;
            this.lblSubKey.Text = StringTable.Get(220);
            //
            // lblKey
            //
            this.lblKey.AutoSize = true;
            this.lblKey.Location = new Point(3, 6);
            this.lblKey.Name = StringTable.Get(221);
            this.lblKey.Size = new Size(102, 13);
            this.lblKey.TabIndex = 0;
            this.lblKey.Text = StringTable.Get(222);
            //
            // txtValueTwo
            //
            this.txtValueTwo.Location = new Point(191, 54);
            this.txtValueTwo.Name = StringTable.Get(223);
            this.txtValueTwo.Size = new Size(37, 20);
            this.txtValueTwo.TabIndex = 7;
            this.txtValueTwo.AddValueChangedHandler(this.onFieldChanged);
            //
            // txtValueOne
            //
            this.txtValueOne.Location = new Point(105, 54);
            this.txtValueOne.Name = StringTable.Get(224);
            this.txtValueOne.Size = new Size(39, 20);
            this.txtValueOne.TabIndex = 5;
            this.txtValueOne.AddValueChangedHandler(this.onFieldChanged);
            //
            // cbSubKey
            //
            this.cbSubKey.AllowDrop = true;
            this.cbSubKey.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
            this.cbSubKey.SetNullText(StringTable.Get(102));
            this.cbSubKey.Font = new Font(StringTable.Get(205), 8.25f, FontStyle.Bold, GraphicsUnit.Point, 204);
            this.cbSubKey.Location = new Point(105, 29);
            this.cbSubKey.Name = StringTable.Get(225);
            this.cbSubKey.Size = new Size(248, 20);
            this.cbSubKey.TabIndex = 3;
            this.cbSubKey.AddValueChangedHandler(this.onFieldChanged);
            //
            // cbKey
            //
            this.cbKey.AllowDrop = true;
            this.cbKey.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
            this.cbKey.SetNullText(StringTable.Get(102));
            this.cbKey.Font = new Font(StringTable.Get(205), 8.25f, FontStyle.Bold, GraphicsUnit.Point, 204);
            this.cbKey.Location = new Point(105, 3);
            this.cbKey.Name = StringTable.Get(226);
            this.cbKey.Size = new Size(248, 20);
            this.cbKey.TabIndex = 1;
            this.cbKey.AddValueChangedHandler(this.onKeyChanged);
            //
            // tableLayoutPanel
            //
            this.tableLayoutPanel.ColumnCount = 2;
            this.tableLayoutPanel.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 45.14706f));
            this.tableLayoutPanel.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 54.85294f));
            this.tableLayoutPanel.Controls.Add(this.rightPanel, 1, 0);
            this.tableLayoutPanel.Controls.Add(this.leftPanel, 0, 0);
            this.tableLayoutPanel.Dock = DockStyle.Fill;
            this.tableLayoutPanel.Location = new Point(0, 0);
            this.tableLayoutPanel.MinimumSize = new Size(356, 78);
            this.tableLayoutPanel.Name = StringTable.Get(227);
            this.tableLayoutPanel.RowCount = 1;
            this.tableLayoutPanel.RowStyles.Add(new RowStyle(SizeType.Percent, 50f));
            this.tableLayoutPanel.RowStyles.Add(new RowStyle(SizeType.Absolute, 20f));
            this.tableLayoutPanel.RowStyles.Add(new RowStyle(SizeType.Absolute, 20f));
            this.tableLayoutPanel.RowStyles.Add(new RowStyle(SizeType.Absolute, 20f));
            this.tableLayoutPanel.RowStyles.Add(new RowStyle(SizeType.Absolute, 20f));
            this.tableLayoutPanel.Size = new Size(659, 84);
            this.tableLayoutPanel.TabIndex = 34;
            //
            // rightPanel
            //
            this.rightPanel.Controls.Add(this.txtValueThree);
            this.rightPanel.Controls.Add(this.lblValueThree);
            this.rightPanel.Controls.Add(this.cbKey);
            this.rightPanel.Controls.Add(this.cbSubKey);
            this.rightPanel.Controls.Add(this.txtValueOne);
            this.rightPanel.Controls.Add(this.txtValueTwo);
            this.rightPanel.Controls.Add(this.lblKey);
            this.rightPanel.Controls.Add(this.lblValueTwo);
            this.rightPanel.Controls.Add(this.lblSubKey);
            this.rightPanel.Controls.Add(this.lblValueOne);
            this.rightPanel.Dock = DockStyle.Fill;
            this.rightPanel.Location = new Point(300, 3);
            this.rightPanel.MinimumSize = new Size(356, 78);
            this.rightPanel.Name = StringTable.Get(228);
            this.rightPanel.Size = new Size(356, 78);
            this.rightPanel.TabIndex = 1;
            //
            // txtValueThree
            //
            this.txtValueThree.Location = new Point(295, 54);
            this.txtValueThree.Name = StringTable.Get(229);
            this.txtValueThree.Size = new Size(58, 20);
            this.txtValueThree.TabIndex = 9;
            //
            // lblValueThree
            //
            this.lblValueThree.AutoSize = true;
            this.lblValueThree.Location = new Point(234, 58);
            this.lblValueThree.Name = StringTable.Get(230);
            this.lblValueThree.Size = new Size(55, 13);
            this.lblValueThree.TabIndex = 8;
            this.lblValueThree.Text = StringTable.Get(231);
            //
            // leftPanel
            //
            this.leftPanel.Controls.Add(this.cbLevel2);
            this.leftPanel.Controls.Add(this.cbLevel3);
            this.leftPanel.Controls.Add(this.lblLevel1);
            this.leftPanel.Controls.Add(this.lblLevel2);
            this.leftPanel.Controls.Add(this.cbLevel1);
            this.leftPanel.Controls.Add(this.lblLevel3);
            this.leftPanel.Dock = DockStyle.Fill;
            this.leftPanel.Location = new Point(3, 3);
            this.leftPanel.Name = StringTable.Get(232);
            this.leftPanel.Size = new Size(291, 78);
            this.leftPanel.TabIndex = 0;
            //
            // FilterForm
            //
            this.AutoScaleMode = AutoScaleMode.None;
            this.Controls.Add(this.tableLayoutPanel);
            this.SetDockMode(DockMode.None);
            this.SetSizeMode(SizeMode.None);
            this.MaximumSize = new Size(659, 84);
            this.MinimumSize = new Size(659, 84);
            this.Name = StringTable.Get(233);
            this.Size = new Size(659, 84);
            ((ISupportInitialize) this.errorProvider).EndInit();
            this.tableLayoutPanel.ResumeLayout(false);
            this.rightPanel.ResumeLayout(false);
            this.rightPanel.PerformLayout();
            this.leftPanel.ResumeLayout(false);
            this.leftPanel.PerformLayout();
            this.ResumeLayout(false);
        }

        #endregion

        #region Fields

        private IContainer components = null;
        /// <summary>
        /// True while the level lists are being set from code. The selection handlers return at
        /// once while it is set.
        /// </summary>
        private bool settingValue;
        private MonthEditor cbLevel3;
        private MonthEditor cbLevel2;
        private MonthEditor cbLevel1;
        private Label lblLevel3;
        private Label lblValueTwo;
        private Label lblLevel2;
        private Label lblValueOne;
        private Label lblLevel1;
        private Label lblSubKey;
        private Label lblKey;
        private ValueTextBox txtValueTwo;
        private ValueTextBox txtValueOne;
        private CreateLookupBox cbSubKey;
        private LookupBox cbKey;
        private TableLayoutPanel tableLayoutPanel;
        private Panel rightPanel;
        private ValueTextBox txtValueThree;
        private Label lblValueThree;
        private Panel leftPanel;

        #endregion
    }
}
