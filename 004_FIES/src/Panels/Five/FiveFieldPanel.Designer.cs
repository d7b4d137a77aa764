using App.Shortcuts;
using Editors.Lookup;
using Protect_System;

namespace Panels.Five
{
    public partial class FiveFieldPanel : PageBinding
    {
        public FiveFieldPanel()
        {
            this.components = null;
            this.InitializeComponent();
        }
        protected override void BindControls()
        {
            this.MobileNumberTxt.SetBindingMode((NodeKinds.BindingMode)FivePanelEvents.MobileNumber);
            this.XtraItem(this.MobileNumberTxt);
            this.SenderIDTxt.SetBindingMode((NodeKinds.BindingMode)FivePanelEvents.SenderID);
            this.XtraItem(this.SenderIDTxt);
            this.FromDateTxt.SetBindingMode((NodeKinds.BindingMode)FivePanelEvents.FromDate);
            this.XtraItem(this.FromDateTxt);
            this.ToDateTxt.SetBindingMode((NodeKinds.BindingMode)FivePanelEvents.ToDate);
            this.XtraItem(this.ToDateTxt);
            this.MessageStatusTxt.SetBindingMode((NodeKinds.BindingMode)FivePanelEvents.MessageStatus);
            this.XtraItem(this.MessageStatusTxt);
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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FiveFieldPanel));
            this.lcMobileNumber = new System.Windows.Forms.Label();
            this.MobileNumberTxt = new ValueTextBox();
            this.SenderIDTxt = new ValueTextBox();
            this.lcSenderID = new System.Windows.Forms.Label();
            this.FromDateTxt = new ValueTextBox();
            this.lcFromDate = new System.Windows.Forms.Label();
            this.ToDateTxt = new ValueTextBox();
            this.lcToDate = new System.Windows.Forms.Label();
            this.lcMessageStatus = new System.Windows.Forms.Label();
            this.MessageStatusTxt = new LookupBox();
            ((System.ComponentModel.ISupportInitialize)(this.errorProvider)).BeginInit();
            this.SuspendLayout();
            this.lcMobileNumber.AutoSize = true;
            this.lcMobileNumber.Location = new System.Drawing.Point(16, 16);
            this.lcMobileNumber.Name = StringTable.Get(230);
            this.lcMobileNumber.Size = new System.Drawing.Size(83, 13);
            this.lcMobileNumber.TabIndex = 0;
            this.lcMobileNumber.Text = StringTable.Get(234);
            this.MobileNumberTxt.Location = new System.Drawing.Point(118, 13);
            this.MobileNumberTxt.Name = StringTable.Get(235);
            this.MobileNumberTxt.SetLinkedItem(null);
            this.MobileNumberTxt.Size = new System.Drawing.Size(336, 20);
            this.MobileNumberTxt.TabIndex = 1;
            this.SenderIDTxt.Location = new System.Drawing.Point(118, 39);
            this.SenderIDTxt.Name = StringTable.Get(236);
            this.SenderIDTxt.SetLinkedItem(null);
            this.SenderIDTxt.Size = new System.Drawing.Size(145, 20);
            this.SenderIDTxt.TabIndex = 3;
            this.lcSenderID.AutoSize = true;
            this.lcSenderID.Location = new System.Drawing.Point(16, 42);
            this.lcSenderID.Name = StringTable.Get(257);
            this.lcSenderID.Size = new System.Drawing.Size(26, 13);
            this.lcSenderID.TabIndex = 2;
            this.lcSenderID.Text = StringTable.Get(238);
            this.FromDateTxt.Location = new System.Drawing.Point(118, 65);
            this.FromDateTxt.Name = StringTable.Get(1072);
            this.FromDateTxt.SetLinkedItem(null);
            this.FromDateTxt.Size = new System.Drawing.Size(145, 20);
            this.FromDateTxt.TabIndex = 5;
            this.lcFromDate.AutoSize = true;
            this.lcFromDate.Location = new System.Drawing.Point(16, 68);
            this.lcFromDate.Name = StringTable.Get(237);
            this.lcFromDate.Size = new System.Drawing.Size(66, 13);
            this.lcFromDate.TabIndex = 4;
            this.lcFromDate.Text = StringTable.Get(1069);
            this.ToDateTxt.Location = new System.Drawing.Point(118, 91);
            this.ToDateTxt.Name = StringTable.Get(1074);
            this.ToDateTxt.SetLinkedItem(null);
            this.ToDateTxt.Size = new System.Drawing.Size(145, 20);
            this.ToDateTxt.TabIndex = 7;
            this.lcToDate.AutoSize = true;
            this.lcToDate.Location = new System.Drawing.Point(16, 94);
            this.lcToDate.Name = StringTable.Get(240);
            this.lcToDate.Size = new System.Drawing.Size(70, 13);
            this.lcToDate.TabIndex = 6;
            this.lcToDate.Text = StringTable.Get(1075);
            this.lcMessageStatus.AutoSize = true;
            this.lcMessageStatus.Location = new System.Drawing.Point(16, 120);
            this.lcMessageStatus.Name = StringTable.Get(398);
            this.lcMessageStatus.Size = new System.Drawing.Size(43, 13);
            this.lcMessageStatus.TabIndex = 8;
            this.lcMessageStatus.Text = StringTable.Get(218);
            this.MessageStatusTxt.AllowDrop = true;
            this.MessageStatusTxt.SetItemId(StringTable.Get(102));
            this.MessageStatusTxt.Font = new System.Drawing.Font(StringTable.Get(205), 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.MessageStatusTxt.Location = new System.Drawing.Point(118, 117);
            this.MessageStatusTxt.Name = StringTable.Get(1076);
            this.MessageStatusTxt.Size = new System.Drawing.Size(336, 20);
            this.MessageStatusTxt.TabIndex = 9;
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.Controls.Add(this.MessageStatusTxt);
            this.Controls.Add(this.lcMessageStatus);
            this.Controls.Add(this.ToDateTxt);
            this.Controls.Add(this.lcToDate);
            this.Controls.Add(this.FromDateTxt);
            this.Controls.Add(this.lcFromDate);
            this.Controls.Add(this.SenderIDTxt);
            this.Controls.Add(this.lcSenderID);
            this.Controls.Add(this.MobileNumberTxt);
            this.Controls.Add(this.lcMobileNumber);
            this.Name = StringTable.Get(1077);
            this.Size = new System.Drawing.Size(464, 150);
            ((System.ComponentModel.ISupportInitialize)(this.errorProvider)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
