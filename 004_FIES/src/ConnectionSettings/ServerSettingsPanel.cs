/*
 * Lays out a fixed-size panel with host, port and user text boxes and connects them to a
 * SettingKeys data object through the PageBinding base. The constructor builds the controls, then
 * BindControls gives each box its key and registers it with the base.
 */
using App.Shortcuts;
using Protect_System;
using LayoutNamespace;
using SizeNamespace;

namespace ConnectionSettings {
    public partial class ServerSettingsPanel : PageBinding {
        public ServerSettingsPanel() {
            this.components = null;
            InitializeComponent();
        }

        private SettingKeys Settings {
            get { return (SettingKeys)GetDataObject(); }
        }

        /// <summary>
        /// Each text box gets its key before it is registered with the base class, with one pair of
        /// calls per bound field.
        /// </summary>
        protected override void BindControls() {
            this.hostTextBox.SetBindingKey(SettingKeys.Host);
            this.RegisterControl(this.hostTextBox);
            this.portTextBox.SetBindingKey(SettingKeys.Port);
            this.RegisterControl(this.portTextBox);
            this.userTextBox.SetBindingKey(SettingKeys.User);
            this.RegisterControl(this.userTextBox);
        }

        public override void RefreshState() {
            base.RefreshState();
        }

        /// <summary> 
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing) {
            // The constructor sets components to null and InitializeComponent never creates it, so
            // this panel skips the container disposal and only calls the base.
            if (disposing && (components != null)) {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent() {
            this.hostLabel = new System.Windows.Forms.Label();
            this.hostTextBox = new ValueTextBox();
            this.portTextBox = new ValueTextBox();
            this.portLabel = new System.Windows.Forms.Label();
            this.userTextBox = new ValueTextBox();
            this.userLabel = new System.Windows.Forms.Label();
            ((System.ComponentModel.ISupportInitialize)(this.errorProvider)).BeginInit();
            this.SuspendLayout();
            // 
            // hostLabel
            // 
            this.hostLabel.AutoSize = true;
            this.hostLabel.Location = new System.Drawing.Point(7, 6);
            this.hostLabel.Name = StringTable.GetString(230);
            this.hostLabel.Size = new System.Drawing.Size(83, 13);
            this.hostLabel.TabIndex = 9;
            this.hostLabel.Text = StringTable.GetString(234);
            // 
            // hostTextBox
            // 
            this.hostTextBox.Location = new System.Drawing.Point(109, 3);
            this.hostTextBox.Name = StringTable.GetString(235);
            this.hostTextBox.Size = new System.Drawing.Size(322, 20);
            this.hostTextBox.TabIndex = 0;
            // 
            // portTextBox
            // 
            this.portTextBox.Location = new System.Drawing.Point(109, 27);
            this.portTextBox.Name = StringTable.GetString(236);
            this.portTextBox.Size = new System.Drawing.Size(76, 20);
            this.portTextBox.TabIndex = 2;
            // 
            // portLabel
            // 
            this.portLabel.AutoSize = true;
            this.portLabel.Location = new System.Drawing.Point(7, 30);
            this.portLabel.Name = StringTable.GetString(237);
            this.portLabel.Size = new System.Drawing.Size(26, 13);
            this.portLabel.TabIndex = 11;
            this.portLabel.Text = StringTable.GetString(238);
            // 
            // userTextBox
            // 
            this.userTextBox.Location = new System.Drawing.Point(109, 51);
            this.userTextBox.Name = StringTable.GetString(239);
            this.userTextBox.Size = new System.Drawing.Size(322, 20);
            this.userTextBox.TabIndex = 4;
            // 
            // userLabel
            // 
            this.userLabel.AutoSize = true;
            this.userLabel.Location = new System.Drawing.Point(7, 54);
            this.userLabel.Name = StringTable.GetString(240);
            this.userLabel.Size = new System.Drawing.Size(76, 13);
            this.userLabel.TabIndex = 13;
            this.userLabel.Text = StringTable.GetString(241);
            // 
            // ServerSettingsPanel
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.Controls.Add(this.userTextBox);
            this.Controls.Add(this.userLabel);
            this.Controls.Add(this.portTextBox);
            this.Controls.Add(this.portLabel);
            this.Controls.Add(this.hostLabel);
            this.Controls.Add(this.hostTextBox);
            this.SetDockMode(DockMode.None);
            this.SetSizeMode(SizeMode.None);
            this.MaximumSize = new System.Drawing.Size(684, 238);
            this.MinimumSize = new System.Drawing.Size(684, 238);
            this.Name = StringTable.GetString(242);
            this.Size = new System.Drawing.Size(684, 238);
            ((System.ComponentModel.ISupportInitialize)(this.errorProvider)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
