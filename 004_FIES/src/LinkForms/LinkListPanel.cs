/*
 * Lays out a panel with a filter text box and a details list view and connects them to a LinkKeys
 * data object through the PageBinding base. BindControls binds the filter box to its key. It gives
 * the list view an argument list and two link labels, then registers both controls.
 */
using App.Shortcuts;
using Collections2;
using LayoutNamespace;
using SizeNamespace;
using Protect_System;

namespace LinkForms {
    public partial class LinkListPanel : PageBinding {
        private LinkKeys Links {
            get { return (LinkKeys)GetDataObject(); }
        }

        public LinkListPanel() {
            this.components = null;
            InitializeComponent();
        }

        protected override void BindControls() {
            this.filterTextBox.Bind(LinkKeys.Filter);
            this.RegisterControl(this.filterTextBox);
            // The list view is fully configured before RegisterControl: openLinkLabel takes the
            // add role and helpLinkLabel the remove role.
            this.resultsListView.SetValidationResult(new ArgumentList(LinkKeys.Links));
            this.resultsListView.SetAddLink(this.openLinkLabel);
            this.resultsListView.SetRemoveLink(this.helpLinkLabel);
            this.RegisterControl(this.resultsListView);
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
            this.components = new System.ComponentModel.Container();
            this.headingLabel = new System.Windows.Forms.Label();
            this.listLabel = new System.Windows.Forms.Label();
            this.filterTextBox = new ValueTextBox();
            this.resultsListView = new ItemListView();
            this.openLinkLabel = new System.Windows.Forms.LinkLabel();
            this.helpLinkLabel = new System.Windows.Forms.LinkLabel();
            ((System.ComponentModel.ISupportInitialize)(this.errorProvider)).BeginInit();
            this.SuspendLayout();
            // 
            // headingLabel
            // 
            this.headingLabel.AutoSize = true;
            this.headingLabel.Location = new System.Drawing.Point(12, 10);
            this.headingLabel.Name = StringTable.GetString(262);
            this.headingLabel.Size = new System.Drawing.Size(86, 13);
            this.headingLabel.TabIndex = 0;
            this.headingLabel.Text = StringTable.GetString(263);
            // 
            // listLabel
            // 
            this.listLabel.AutoSize = true;
            this.listLabel.Location = new System.Drawing.Point(12, 55);
            this.listLabel.Name = StringTable.GetString(264);
            this.listLabel.Size = new System.Drawing.Size(59, 13);
            this.listLabel.TabIndex = 2;
            this.listLabel.Text = StringTable.GetString(265);
            // 
            // filterTextBox
            // 
            this.filterTextBox.Location = new System.Drawing.Point(240, 10);
            this.filterTextBox.Name = StringTable.GetString(266);
            this.filterTextBox.Size = new System.Drawing.Size(224, 20);
            this.filterTextBox.TabIndex = 1;
            // 
            // resultsListView
            // 
            this.resultsListView.CheckBoxes = false;
            this.resultsListView.FullRowSelect = true;
            this.resultsListView.GridLines = true;
            this.resultsListView.HideSelection = false;
            this.resultsListView.SetSettingsKey(StringTable.GetString(267));
            this.resultsListView.Location = new System.Drawing.Point(240, 55);
            this.resultsListView.Name = StringTable.GetString(268);
            this.resultsListView.SetDataSource(null);
            this.resultsListView.Size = new System.Drawing.Size(224, 120);
            this.resultsListView.FilterText = null;
            this.resultsListView.TabIndex = 3;
            this.resultsListView.UseCompatibleStateImageBehavior = false;
            this.resultsListView.View = System.Windows.Forms.View.Details;
            // 
            // openLinkLabel
            // 
            this.openLinkLabel.AutoSize = true;
            this.openLinkLabel.Location = new System.Drawing.Point(237, 39);
            this.openLinkLabel.Name = StringTable.GetString(269);
            this.openLinkLabel.Size = new System.Drawing.Size(57, 13);
            this.openLinkLabel.TabIndex = 4;
            this.openLinkLabel.TabStop = true;
            this.openLinkLabel.Text = StringTable.GetString(270);
            // 
            // helpLinkLabel
            // 
            this.helpLinkLabel.AutoSize = true;
            this.helpLinkLabel.Location = new System.Drawing.Point(409, 39);
            this.helpLinkLabel.Name = StringTable.GetString(271);
            this.helpLinkLabel.Size = new System.Drawing.Size(50, 13);
            this.helpLinkLabel.TabIndex = 5;
            this.helpLinkLabel.TabStop = true;
            this.helpLinkLabel.Text = StringTable.GetString(272);
            // 
            // LinkListPanel
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.Controls.Add(this.helpLinkLabel);
            this.Controls.Add(this.openLinkLabel);
            this.Controls.Add(this.headingLabel);
            this.Controls.Add(this.filterTextBox);
            this.Controls.Add(this.listLabel);
            this.Controls.Add(this.resultsListView);
            this.SetDockMode(DockMode.None);
            this.SetSizeMode(SizeMode.None);
            this.Name = StringTable.GetString(273);
            this.Size = new System.Drawing.Size(490, 185);
            ((System.ComponentModel.ISupportInitialize)(this.errorProvider)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
