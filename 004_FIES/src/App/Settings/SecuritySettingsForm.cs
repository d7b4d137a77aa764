/*
 * Shows and edits a User entity on a two-tab settings page. BindControls links each edit control
 * to a User field, registers it, and fills the options list from a query. RefreshState sets which
 * controls can be edited from the entity's read-only flag. It turns password entry on only when
 * the user definition ID is 0, and clears the password boxes while isUpdatingView is set. Text
 * typed into the password box goes to the entity's credentials, and ValidateInput checks the
 * passwords for that same ID 0 case. A new current object or a new choice box value re-runs
 * RefreshState.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using App.Actions;
using App.Shortcuts;
using Collections2;
using LayoutNamespace;
using NodeCollections;
using NodeInterop;
using SizeNamespace;
using Combos;

namespace App.Settings
{
    public partial class SecuritySettingsForm : PageBinding
    {
        public SecuritySettingsForm()
        {
            this.components2 = null;
            InitializeComponent();
        }

        private User CurrentSession
        {
            get
            {
                // Casts the page's bound entity to User, so an entity of another type throws
                // InvalidCastException here.
                return (User)this.GetEntity();
            }
        }

        protected override void BindControls()
        {
            base.BindControls();
            this.keyBox.SetBinding(User.KeyField);
            this.portBox.SetBinding(User.PortField);
            this.optionGroup.SetBinding(User.OptionField);
            this.optionsList.SetBinding(User.OptionsField);
            // The options list shows each item's AccountState name, taken from a query that
            // selects the state field with IsActive set; the query runs each time controls are
            // bound.
            this.optionsList.SetDisplayArguments(new ArgumentList(AccountState.NameProperty));
            EntityQuery query = new EntityQuery("");
            query.GetSelection().Add(AccountState.StateField);
            query.IsActive = true;
            this.optionsList.SetItems((System.Collections.IList)query.Execute());
            this.RegisterControl(this.keyBox);
            this.RegisterControl(this.portBox);
            this.RegisterControl(this.optionGroup);
            this.RegisterControl(this.optionsList);
            this.choiceBox.SetBinding(User.ChoiceField);
            this.RegisterControl(this.choiceBox);
            this.pathBox.SetBinding(User.PathField);
            this.RegisterControl(this.pathBox);
            this.notesBox.SetBinding(User.NotesField);
            this.RegisterControl(this.notesBox);
        }

        public override BindingResult BuildNode(ActionContext context)
        {
            BindingResult result = base.BuildNode(context);
            // Extends the base result with the choice field so that field is also part of the
            // built node.
            result.Add(User.ChoiceField);
            return result;
        }

        public override void RefreshState()
        {
            // With no entity bound, control states stay as they are, but base.RefreshState still
            // runs.
            if (this.CurrentSession != null)
            {
                this.keyBox.SetEditable(!((AccountState)this.CurrentSession).IsReadOnly);
                this.choiceBox.SetEditable(!((AccountState)this.CurrentSession).IsReadOnly);
                // A user definition ID of 0 is the only case where password entry is enabled and
                // later validated.
                if (((User)this.CurrentSession).UserDefinition.ID == 0)
                {
                    this.passwordLabel.Enabled = this.confirmLabel.Enabled = true;
                    this.passwordBox.Enabled = this.confirmBox.Enabled = true;
                    // Boxes of a read-only entity keep their text.
                    if (!((AccountState)this.CurrentSession).IsReadOnly)
                    {
                        // The flag makes passwordBox_TextChanged ignore the clearing, so no empty
                        // password is written to the credentials; finally resets it even if
                        // setting Text throws.
                        this.isUpdatingView = true;
                        try
                        {
                            this.passwordBox.Text = "";
                            this.confirmBox.Text = "";
                        }
                        finally
                        {
                            this.isUpdatingView = false;
                        }
                    }
                }
                else
                {
                    this.passwordLabel.Enabled = this.confirmLabel.Enabled = false;
                    this.passwordBox.Enabled = this.confirmBox.Enabled = false;
                    if (!((AccountState)this.CurrentSession).IsReadOnly)
                    {
                        this.isUpdatingView = true;
                        try
                        {
                            this.passwordBox.Text = string.Empty;
                            this.confirmBox.Text = string.Empty;
                        }
                        finally
                        {
                            this.isUpdatingView = false;
                        }
                    }
                }
            }
            base.RefreshState();
        }

        public override bool ValidateInput()
        {
            // A failed password check still goes on to the confirm check, so both error marks can
            // show at once; for example, an empty password with a matching empty confirm box sets
            // one error and returns false.
            bool i = base.ValidateInput();
            if (this.CurrentSession != null && ((User)this.CurrentSession).UserDefinition.ID == 0)
            {
                if (this.passwordBox.Text.Length == 0)
                {
                    this.errorProvider.SetError(this.passwordBox, LocalMessage.Info_InputName);
                    i = false;
                }
                else
                {
                    this.errorProvider.SetError(this.passwordBox, null);
                }

                // A mismatch returns false at once, whatever the base or password checks gave.
                if (this.passwordBox.Text != this.confirmBox.Text)
                {
                    this.errorProvider.SetError(this.confirmBox, ClientMessage.Info_ConFirmCodeError);
                    return false;
                }
                else
                {
                    this.errorProvider.SetError(this.confirmBox, null);
                }

            }
            return i;
        }

        protected override void OnCurrObjectChanged()
        {
            RefreshState();
        }

        private void Element_TextChanged(object sender, EventArgs e)
        {
            RefreshState();
        }

        private void passwordBox_TextChanged(object sender, EventArgs e)
        {
            // Skips changes made by RefreshState itself.
            if (this.isUpdatingView) return;

            ((User)this.CurrentSession).Credentials.SetPassword(this.passwordBox.Text);
            this.MarkChanged();
        }

        private void notesLabel_Click(object sender, EventArgs e)
        {
        }

        protected override void Dispose(bool disposing)
        {
            // components2 is disposed only on an explicit dispose, not from a finalizer.
            if (disposing && (components2 != null))
            {
                components2.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Builds a general tab and a notes tab; the equal minimum and maximum sizes fix the page
        /// at 585 by 496.
        /// </summary>
        private void InitializeComponent()
        {
            this.tabControl = new System.Windows.Forms.TabControl();
            this.generalTab = new System.Windows.Forms.TabPage();
            this.pathBox = new DropTextBox();
            this.choiceBox = new ChoiceComboBox();
            this.optionsList = new OptionsListBox();
            this.pathLabel = new System.Windows.Forms.Label();
            this.keyBox = new ValueTextBox();
            this.portBox = new ValueTextBox();
            this.choiceLabel = new System.Windows.Forms.Label();
            this.portLabel = new System.Windows.Forms.Label();
            this.confirmBox = new System.Windows.Forms.TextBox();
            this.optionGroup = new OptionGroupControl();
            this.passwordBox = new System.Windows.Forms.TextBox();
            this.keyLabel = new System.Windows.Forms.Label();
            this.confirmLabel = new System.Windows.Forms.Label();
            this.passwordLabel = new System.Windows.Forms.Label();
            this.notesTab = new System.Windows.Forms.TabPage();
            this.notesBox = new DropTextBox();
            this.notesLabel = new System.Windows.Forms.Label();
            ((System.ComponentModel.ISupportInitialize)(this.errorProvider)).BeginInit();
            this.tabControl.SuspendLayout();
            this.generalTab.SuspendLayout();
            this.notesTab.SuspendLayout();
            this.SuspendLayout();
            // 
            // tabControl
            // 
            this.tabControl.Controls.Add(this.generalTab);
            this.tabControl.Controls.Add(this.notesTab);
            this.tabControl.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tabControl.Location = new System.Drawing.Point(0, 0);
            this.tabControl.Name = "tabControl1";
            this.tabControl.SelectedIndex = 0;
            this.tabControl.Size = new System.Drawing.Size(585, 496);
            this.tabControl.TabIndex = 0;
            // 
            // generalTab
            // 
            this.generalTab.Controls.Add(this.pathBox);
            this.generalTab.Controls.Add(this.choiceBox);
            this.generalTab.Controls.Add(this.optionsList);
            this.generalTab.Controls.Add(this.pathLabel);
            this.generalTab.Controls.Add(this.keyBox);
            this.generalTab.Controls.Add(this.portBox);
            this.generalTab.Controls.Add(this.choiceLabel);
            this.generalTab.Controls.Add(this.portLabel);
            this.generalTab.Controls.Add(this.confirmBox);
            this.generalTab.Controls.Add(this.optionGroup);
            this.generalTab.Controls.Add(this.passwordBox);
            this.generalTab.Controls.Add(this.keyLabel);
            this.generalTab.Controls.Add(this.confirmLabel);
            this.generalTab.Controls.Add(this.passwordLabel);
            this.generalTab.Location = new System.Drawing.Point(4, 22);
            this.generalTab.Name = "tpGeneral";
            this.generalTab.Padding = new System.Windows.Forms.Padding(3);
            this.generalTab.Size = new System.Drawing.Size(577, 470);
            this.generalTab.TabIndex = 0;
            this.generalTab.Text = "基本信息";
            this.generalTab.UseVisualStyleBackColor = true;
            // 
            // pathBox
            // 
            this.pathBox.AllowDrop = true;
            this.pathBox.DragAllowedDataTypes = "Element;";
            this.pathBox.Font = new System.Drawing.Font("", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.pathBox.Location = new System.Drawing.Point(96, 406);
            this.pathBox.Name = "lst_USystem_RoleList";
            this.pathBox.Size = new System.Drawing.Size(477, 20);
            this.pathBox.TabIndex = 14;
            // 
            // choiceBox
            // 
            this.choiceBox.SetAllowNull(true);
            this.choiceBox.Cursor = System.Windows.Forms.Cursors.Hand;
            this.choiceBox.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.choiceBox.Location = new System.Drawing.Point(104, 60);
            this.choiceBox.Name = "cmb_Org";
            this.choiceBox.Size = new System.Drawing.Size(284, 21);
            this.choiceBox.TabIndex = 5;
            this.choiceBox.ValueChanged += new System.EventHandler(this.Element_TextChanged);
            // 
            // optionsList
            // 
            this.optionsList.ColumnWidth = 270;
            this.optionsList.SetItems(null);
            this.optionsList.Location = new System.Drawing.Point(8, 171);
            this.optionsList.MultiColumn = true;
            this.optionsList.Name = "txt_EMail";
            this.optionsList.Size = new System.Drawing.Size(565, 214);
            this.optionsList.TabIndex = 11;
            // 
            // pathLabel
            // 
            this.pathLabel.AutoSize = true;
            this.pathLabel.Location = new System.Drawing.Point(3, 409);
            this.pathLabel.Name = "label3";
            this.pathLabel.Size = new System.Drawing.Size(87, 13);
            this.pathLabel.TabIndex = 12;
            this.pathLabel.Text = "label3";
            // 
            // keyBox
            // 
            this.keyBox.Location = new System.Drawing.Point(104, 6);
            this.keyBox.Name = "ctAppSystem";
            this.keyBox.Size = new System.Drawing.Size(469, 20);
            this.keyBox.TabIndex = 1;
            // 
            // portBox
            // 
            this.portBox.Location = new System.Drawing.Point(104, 32);
            this.portBox.Name = "txt_Other";
            this.portBox.Size = new System.Drawing.Size(469, 20);
            this.portBox.TabIndex = 3;
            // 
            // choiceLabel
            // 
            this.choiceLabel.AutoSize = true;
            this.choiceLabel.Location = new System.Drawing.Point(5, 63);
            this.choiceLabel.Name = "lblUserNecode";
            this.choiceLabel.Size = new System.Drawing.Size(91, 13);
            this.choiceLabel.TabIndex = 4;
            this.choiceLabel.Text = "证件认证类型：";
            // 
            // portLabel
            // 
            this.portLabel.AutoSize = true;
            this.portLabel.Location = new System.Drawing.Point(5, 35);
            this.portLabel.Name = "lbl_Other";
            this.portLabel.Size = new System.Drawing.Size(57, 13);
            this.portLabel.TabIndex = 2;
            this.portLabel.Text = "授权单位类型：";
            // 
            // confirmBox
            // 
            this.confirmBox.Location = new System.Drawing.Point(104, 115);
            this.confirmBox.Name = "txt_ConPassword";
            this.confirmBox.Size = new System.Drawing.Size(284, 20);
            this.confirmBox.TabIndex = 10;
            // 
            // optionGroup
            // 
            this.optionGroup.SetOptions(null);
            this.optionGroup.Location = new System.Drawing.Point(394, 60);
            this.optionGroup.Name = "btn_RenewPass";
            this.optionGroup.Size = new System.Drawing.Size(179, 49);
            this.optionGroup.TabIndex = 6;
            // 
            // passwordBox
            // 
            this.passwordBox.Location = new System.Drawing.Point(104, 89);
            this.passwordBox.Name = "txt_Password";
            this.passwordBox.Size = new System.Drawing.Size(284, 20);
            this.passwordBox.TabIndex = 8;
            this.passwordBox.TextChanged += new System.EventHandler(this.passwordBox_TextChanged);
            // 
            // keyLabel
            // 
            this.keyLabel.AutoSize = true;
            this.keyLabel.Location = new System.Drawing.Point(5, 9);
            this.keyLabel.Name = "lbl_Gender";
            this.keyLabel.Size = new System.Drawing.Size(38, 13);
            this.keyLabel.TabIndex = 0;
            this.keyLabel.Text = "系统：";
            // 
            // confirmLabel
            // 
            this.confirmLabel.AutoSize = true;
            this.confirmLabel.Location = new System.Drawing.Point(5, 118);
            this.confirmLabel.Name = "lblConfirmPsd";
            this.confirmLabel.Size = new System.Drawing.Size(83, 13);
            this.confirmLabel.TabIndex = 9;
            this.confirmLabel.Text = "确认密码：";
            // 
            // passwordLabel
            // 
            this.passwordLabel.AutoSize = true;
            this.passwordLabel.Location = new System.Drawing.Point(5, 92);
            this.passwordLabel.Name = "lblNewPassword1";
            this.passwordLabel.Size = new System.Drawing.Size(45, 13);
            this.passwordLabel.TabIndex = 7;
            this.passwordLabel.Text = "密码：";
            // 
            // notesTab
            // 
            this.notesTab.Controls.Add(this.notesBox);
            this.notesTab.Controls.Add(this.notesLabel);
            this.notesTab.Location = new System.Drawing.Point(4, 22);
            this.notesTab.Name = "tabPage2";
            this.notesTab.Padding = new System.Windows.Forms.Padding(3);
            this.notesTab.Size = new System.Drawing.Size(577, 470);
            this.notesTab.TabIndex = 2;
            this.notesTab.Text = "备注信息";
            this.notesTab.UseVisualStyleBackColor = true;
            // 
            // notesBox
            // 
            this.notesBox.AllowDrop = true;
            this.notesBox.DragAllowedDataTypes = "Element;";
            this.notesBox.Font = new System.Drawing.Font("", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.notesBox.Location = new System.Drawing.Point(152, 5);
            this.notesBox.Name = "cList_Or";
            this.notesBox.Size = new System.Drawing.Size(419, 20);
            this.notesBox.TabIndex = 16;
            // 
            // notesLabel
            // 
            this.notesLabel.AutoSize = true;
            this.notesLabel.Location = new System.Drawing.Point(7, 7);
            this.notesLabel.Name = "label7";
            this.notesLabel.Size = new System.Drawing.Size(139, 13);
            this.notesLabel.TabIndex = 15;
            this.notesLabel.Text = "多机构的单位：";
            this.notesLabel.Click += new System.EventHandler(this.notesLabel_Click);
            // 
            // SecuritySettingsForm
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.Controls.Add(this.tabControl);
            this.SetDockMode(DockMode.None);
            this.SetSizeMode(SizeMode.Default);
            this.MaximumSize = new System.Drawing.Size(585, 496);
            this.MinimumSize = new System.Drawing.Size(585, 496);
            this.Name = "UserEditForm";
            this.Size = new System.Drawing.Size(585, 496);
            ((System.ComponentModel.ISupportInitialize)(this.errorProvider)).EndInit();
            this.tabControl.ResumeLayout(false);
            this.generalTab.ResumeLayout(false);
            this.generalTab.PerformLayout();
            this.notesTab.ResumeLayout(false);
            this.notesTab.PerformLayout();
            this.ResumeLayout(false);
        }

    }
}
