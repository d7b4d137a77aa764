/*
 * Edits a ServiceSettings data object through a path text box, an item combo box and a default
 * check box. On the first RefreshState, it loads item names filtered by owner, account and
 * category, then fills the combo box. After that load, the two handlers write user edits back and
 * call NotifyChanged.
 */
using System;
using App.Actions;
using App.Shortcuts;
using ClientQueries;
using NodeCollections;
using Protect_System;

namespace PickerForms {
    public partial class ItemPickerPanel : PageBinding {
        private ServiceSettings Settings {
            get { return (ServiceSettings)GetDataObject(); }
        }

        public ItemPickerPanel() {
            // Stays true until the first load finishes, so the handlers ignore values set by
            // InitializeComponent and by that load.
            this.isLoading = true;
            this.components = null;
            InitializeComponent();
        }

        protected override void BindControls() {
            this.pathTextBox.SetBindingKey(ServiceSettings.Path);
            this.RegisterControl(this.pathTextBox);
        }

        public override BindingResult BuildNode(ActionContext context) {
            // A null base result is replaced by an empty one without the four extra fields.
            // Otherwise owner, account, item and category are added.
            BindingResult result = base.BuildNode(context);
            if (result == null) {
                result = new BindingResult();
            } else {
                result.AddField(ServiceSettings.Owner);
                result.AddField(ServiceSettings.Account);
                result.AddField(ServiceSettings.Item);
                result.AddField(ServiceSettings.Category);
            }
            return result;
        }

        public override void RefreshState() {
            // The load runs once, and only when a data object exists. While Settings is null,
            // isLoading stays true and both handlers keep ignoring input.
            if (this.isLoading && Settings != null) {
                try {
                    // The box is checked exactly when no account is set.
                    this.defaultCheckBox.Checked = Settings.GetAccount() == null;
                    ConfigEntry entry = new ConfigEntry();
                    ((IParameterStore)entry).SetTableName(StringTable.GetString(49));
                    entry.AddColumn(ServiceSettings.Item);
                    ((IParameterStore)entry).AddOrderBy(ServiceSettings.Item);
                    entry.KeyField = ServiceSettings.Item;
                    FilterBuilder filter = new FilterBuilder();
                    // The Or builder groups the two account conditions: the current account or an
                    // empty value holder. It is then added beside the owner and category
                    // conditions.
                    FilterBuilder accountFilter = new FilterBuilder(ParameterKind.Or);
                    accountFilter.Add(new CommandBinding(ServiceSettings.Account, new StateValue(DefaultValues.GetCurrentAccount())));
                    accountFilter.Add(new CommandBinding(ServiceSettings.Account, new ValueHolder((ValueHolder)null)));
                    filter.Add(new CommandBinding(ServiceSettings.Owner, new StateValue(Settings.GetOwner())));
                    filter.Add(accountFilter);
                    filter.Add(new CommandBinding(ServiceSettings.Category, new ValueHolder((object)Settings.GetCategory().GetText())));
                    ((IParameterStore)entry).Filter = filter;
                    ValueTable table = ((IParameterStore)entry).Load();
                    this.itemComboBox.Items.Clear();
                    string itemName;
                    // Only the first column is read, and rows without a non-empty string are
                    // skipped.
                    foreach (object[] row in table) {
                        itemName = row[0] as string;
                        if (!string.IsNullOrEmpty(itemName)) {
                            this.itemComboBox.Items.Add(itemName);
                        }
                    }
                    // This raises TextChanged, but isLoading is still true, so nothing is written
                    // back.
                    this.itemComboBox.Text = Settings.GetItem().GetText();
                } finally {
                    // Cleared in finally, so a failed load still enables edits and is never
                    // retried.
                    this.isLoading = false;
                }
            }
            base.RefreshState();
        }

        private void itemComboBox_TextChanged(object sender, EventArgs e) {
            try {
                if (this.isLoading) {
                    return;
                }
                // Any exception here, including one from a null Settings, is logged and not
                // rethrown.
                Settings.GetItem().SetText(this.itemComboBox.Text);
                this.NotifyChanged();
            } catch (Exception ex) {
                ErrorLog.Write(ex);
            }
        }

        private void defaultCheckBox_CheckedChanged(object sender, EventArgs e) {
            if (!this.isLoading) {
                // This mirrors the check in RefreshState: checked stores a null account, and
                // unchecked stores the current one.
                if (this.defaultCheckBox.Checked) {
                    Settings.SetAccount(null);
                } else {
                    Settings.SetAccount(DefaultValues.GetCurrentAccount());
                }
                this.NotifyChanged();
            }
        }

        /// <summary> 
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing) {
            if (disposing && (components != null)) {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent() {
            this.pathTextBox = new ValueTextBox();
            this.itemComboBox = new System.Windows.Forms.ComboBox();
            this.titleLabel = new System.Windows.Forms.Label();
            this.hintLabel = new System.Windows.Forms.Label();
            this.defaultCheckBox = new System.Windows.Forms.CheckBox();
            ((System.ComponentModel.ISupportInitialize)(this.errorProvider)).BeginInit();
            this.SuspendLayout();
            // 
            // pathTextBox
            // 
            this.pathTextBox.Location = new System.Drawing.Point(112, 10);
            this.pathTextBox.Name = StringTable.GetString(255);
            this.pathTextBox.SetLinkedControl(null);
            this.pathTextBox.Size = new System.Drawing.Size(360, 20);
            this.pathTextBox.TabIndex = 4;
            // 
            // itemComboBox
            // 
            this.itemComboBox.FormattingEnabled = true;
            this.itemComboBox.Location = new System.Drawing.Point(112, 36);
            this.itemComboBox.Name = StringTable.GetString(256);
            this.itemComboBox.Size = new System.Drawing.Size(360, 21);
            this.itemComboBox.TabIndex = 5;
            this.itemComboBox.TextChanged += new System.EventHandler(this.itemComboBox_TextChanged);
            // 
            // titleLabel
            // 
            this.titleLabel.AutoSize = true;
            this.titleLabel.Location = new System.Drawing.Point(14, 13);
            this.titleLabel.Name = StringTable.GetString(230);
            this.titleLabel.Size = new System.Drawing.Size(83, 13);
            this.titleLabel.TabIndex = 6;
            this.titleLabel.Text = StringTable.GetString(234);
            // 
            // hintLabel
            // 
            this.hintLabel.AutoSize = true;
            this.hintLabel.Location = new System.Drawing.Point(15, 42);
            this.hintLabel.Name = StringTable.GetString(257);
            this.hintLabel.Size = new System.Drawing.Size(60, 13);
            this.hintLabel.TabIndex = 7;
            this.hintLabel.Text = StringTable.GetString(258);
            // 
            // defaultCheckBox
            // 
            this.defaultCheckBox.AutoSize = true;
            this.defaultCheckBox.Location = new System.Drawing.Point(399, 64);
            this.defaultCheckBox.Name = StringTable.GetString(259);
            this.defaultCheckBox.Size = new System.Drawing.Size(73, 17);
            this.defaultCheckBox.TabIndex = 8;
            this.defaultCheckBox.Text = StringTable.GetString(260);
            this.defaultCheckBox.UseVisualStyleBackColor = true;
            this.defaultCheckBox.CheckedChanged += new System.EventHandler(this.defaultCheckBox_CheckedChanged);
            // 
            // ItemPickerPanel
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.Controls.Add(this.defaultCheckBox);
            this.Controls.Add(this.hintLabel);
            this.Controls.Add(this.titleLabel);
            this.Controls.Add(this.itemComboBox);
            this.Controls.Add(this.pathTextBox);
            this.MinimumSize = new System.Drawing.Size(498, 91);
            this.Name = StringTable.GetString(261);
            this.Size = new System.Drawing.Size(498, 91);
            ((System.ComponentModel.ISupportInitialize)(this.errorProvider)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
