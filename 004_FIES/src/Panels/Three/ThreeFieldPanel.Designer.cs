using App.Shortcuts;
using Protect_System;

namespace Panels.Three
{
    public partial class ThreeFieldPanel : PageBinding
    {
        public ThreeFieldPanel()
        {
            this.components = null;
            this.InitializeComponent();
        }
        protected override void BindControls()
        {
            this.SearchPanel.SetBindingMode((NodeKinds.BindingMode)ThreePanelEvents.Line);
            this.XtraItem(this.SearchPanel);
            this.PStartTxt.SetBindingMode((NodeKinds.BindingMode)ThreePanelEvents.StartPeriod);
            this.XtraItem(this.PStartTxt);
            this.PEndTxt.SetBindingMode((NodeKinds.BindingMode)ThreePanelEvents.EndPeriod);
            this.XtraItem(this.PEndTxt);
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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(ThreeFieldPanel));
            this.lcLine = new System.Windows.Forms.Label();
            this.SearchPanel = new ValueTextBox();
            this.PStartTxt = new ValueTextBox();
            this.lcStartPeriod = new System.Windows.Forms.Label();
            this.PEndTxt = new ValueTextBox();
            this.lcEndPeriod = new System.Windows.Forms.Label();
            ((System.ComponentModel.ISupportInitialize)(this.errorProvider)).BeginInit();
            this.SuspendLayout();
            this.lcLine.AutoSize = true;
            this.lcLine.Location = new System.Drawing.Point(16, 16);
            this.lcLine.Name = StringTable.Get(230);
            this.lcLine.Size = new System.Drawing.Size(83, 13);
            this.lcLine.TabIndex = 0;
            this.lcLine.Text = StringTable.Get(234);
            this.SearchPanel.Location = new System.Drawing.Point(118, 13);
            this.SearchPanel.Name = StringTable.Get(235);
            this.SearchPanel.SetLinkedItem(null);
            this.SearchPanel.Size = new System.Drawing.Size(337, 20);
            this.SearchPanel.TabIndex = 1;
            this.PStartTxt.Location = new System.Drawing.Point(118, 39);
            this.PStartTxt.Name = StringTable.Get(236);
            this.PStartTxt.SetLinkedItem(null);
            this.PStartTxt.Size = new System.Drawing.Size(145, 20);
            this.PStartTxt.TabIndex = 3;
            this.lcStartPeriod.AutoSize = true;
            this.lcStartPeriod.Location = new System.Drawing.Point(16, 42);
            this.lcStartPeriod.Name = StringTable.Get(257);
            this.lcStartPeriod.Size = new System.Drawing.Size(26, 13);
            this.lcStartPeriod.TabIndex = 2;
            this.lcStartPeriod.Text = StringTable.Get(238);
            this.PEndTxt.Location = new System.Drawing.Point(118, 65);
            this.PEndTxt.Name = StringTable.Get(1072);
            this.PEndTxt.SetLinkedItem(null);
            this.PEndTxt.Size = new System.Drawing.Size(145, 20);
            this.PEndTxt.TabIndex = 5;
            this.lcEndPeriod.AutoSize = true;
            this.lcEndPeriod.Location = new System.Drawing.Point(16, 68);
            this.lcEndPeriod.Name = StringTable.Get(237);
            this.lcEndPeriod.Size = new System.Drawing.Size(66, 13);
            this.lcEndPeriod.TabIndex = 4;
            this.lcEndPeriod.Text = StringTable.Get(1069);
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.Controls.Add(this.PEndTxt);
            this.Controls.Add(this.lcEndPeriod);
            this.Controls.Add(this.PStartTxt);
            this.Controls.Add(this.lcStartPeriod);
            this.Controls.Add(this.SearchPanel);
            this.Controls.Add(this.lcLine);
            this.Name = StringTable.Get(1073);
            this.Size = new System.Drawing.Size(464, 95);
            ((System.ComponentModel.ISupportInitialize)(this.errorProvider)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
