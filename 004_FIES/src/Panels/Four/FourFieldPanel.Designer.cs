using App.Shortcuts;
using Editors.Lookup;
using Protect_System;

namespace Panels.Four
{
    public partial class FourFieldPanel : PageBinding
    {
        public FourFieldPanel()
        {
            this.components = null;
            this.InitializeComponent();
        }
        protected override void BindControls()
        {
            this.SearchPanel.SetBindingMode((NodeKinds.BindingMode)FourPanelEvents.Purpose);
            this.XtraItem(this.SearchPanel);
            this.FromDateTxt.SetBindingMode((NodeKinds.BindingMode)FourPanelEvents.FromDate);
            this.XtraItem(this.FromDateTxt);
            this.ToDateTxt.SetBindingMode((NodeKinds.BindingMode)FourPanelEvents.ToDate);
            this.XtraItem(this.ToDateTxt);
            this.UserNameTxt.SetBindingMode((NodeKinds.BindingMode)FourPanelEvents.UserName);
            this.XtraItem(this.UserNameTxt);
        }
        protected override void Dispose(bool disposing)
        {
            if(disposing && components != null)
            {
                this.components.Dispose();
            }
            base.Dispose(disposing);
        }
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FourFieldPanel));
            this.lcPurpose = new System.Windows.Forms.Label();
            this.SearchPanel = new ValueTextBox();
            this.FromDateTxt = new ValueTextBox();
            this.lcFromDate = new System.Windows.Forms.Label();
            this.ToDateTxt = new ValueTextBox();
            this.lcToDate = new System.Windows.Forms.Label();
            this.lcStatus = new System.Windows.Forms.Label();
            this.UserNameTxt = new LookupBox();
            ((System.ComponentModel.ISupportInitialize)(this.errorProvider)).BeginInit();
            this.SuspendLayout();
            this.lcPurpose.AutoSize = true;
            this.lcPurpose.Location = new System.Drawing.Point(16, 16);
            this.lcPurpose.Name = StringTable.Get(230);
            this.lcPurpose.Size = new System.Drawing.Size(83, 13);
            this.lcPurpose.TabIndex = 0;
            this.lcPurpose.Text = StringTable.Get(234);
            this.SearchPanel.Location = new System.Drawing.Point(118, 13);
            this.SearchPanel.Name = StringTable.Get(235);
            this.SearchPanel.SetLinkedItem(null);
            this.SearchPanel.Size = new System.Drawing.Size(336, 20);
            this.SearchPanel.TabIndex = 1;
            this.FromDateTxt.Location = new System.Drawing.Point(118, 39);
            this.FromDateTxt.Name = StringTable.Get(236);
            this.FromDateTxt.SetLinkedItem(null);
            this.FromDateTxt.Size = new System.Drawing.Size(145, 20);
            this.FromDateTxt.TabIndex = 3;
            this.lcFromDate.AutoSize = true;
            this.lcFromDate.Location = new System.Drawing.Point(16, 42);
            this.lcFromDate.Name = StringTable.Get(257);
            this.lcFromDate.Size = new System.Drawing.Size(26, 13);
            this.lcFromDate.TabIndex = 2;
            this.lcFromDate.Text = StringTable.Get(238);
            this.ToDateTxt.Location = new System.Drawing.Point(118, 65);
            this.ToDateTxt.Name = StringTable.Get(1068);
            this.ToDateTxt.SetLinkedItem(null);
            this.ToDateTxt.Size = new System.Drawing.Size(145, 20);
            this.ToDateTxt.TabIndex = 5;
            this.lcToDate.AutoSize = true;
            this.lcToDate.Location = new System.Drawing.Point(16, 68);
            this.lcToDate.Name = StringTable.Get(237);
            this.lcToDate.Size = new System.Drawing.Size(66, 13);
            this.lcToDate.TabIndex = 4;
            this.lcToDate.Text = StringTable.Get(1069);
            this.lcStatus.AutoSize = true;
            this.lcStatus.Location = new System.Drawing.Point(16, 94);
            this.lcStatus.Name = StringTable.Get(398);
            this.lcStatus.Size = new System.Drawing.Size(37, 13);
            this.lcStatus.TabIndex = 8;
            this.lcStatus.Text = StringTable.Get(1070);
            this.UserNameTxt.AllowDrop = true;
            this.UserNameTxt.SetItemId(StringTable.Get(102));
            this.UserNameTxt.Font = new System.Drawing.Font(StringTable.Get(205), 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.UserNameTxt.Location = new System.Drawing.Point(118, 91);
            this.UserNameTxt.Name = StringTable.Get(226);
            this.UserNameTxt.Size = new System.Drawing.Size(336, 20);
            this.UserNameTxt.TabIndex = 9;
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.Controls.Add(this.UserNameTxt);
            this.Controls.Add(this.lcStatus);
            this.Controls.Add(this.ToDateTxt);
            this.Controls.Add(this.lcToDate);
            this.Controls.Add(this.FromDateTxt);
            this.Controls.Add(this.lcFromDate);
            this.Controls.Add(this.SearchPanel);
            this.Controls.Add(this.lcPurpose);
            this.Name = StringTable.Get(1071);
            this.Size = new System.Drawing.Size(464, 122);
            ((System.ComponentModel.ISupportInitialize)(this.errorProvider)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
