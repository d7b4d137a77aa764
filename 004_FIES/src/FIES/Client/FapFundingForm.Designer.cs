namespace FIES.Client
{
    [VCLib.Patterns.Client.DataEntryForm.DataForm("FIES.FAP_FUNDING")]
    partial class FapFundingForm
    {
        public FapFundingForm()
        {
            InitializeComponent();
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
                components.Dispose();
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.PopulationSizeBeginFIESNumBox = new PriteTra.UI.FIESNumBox();
            this.PopulationSizeEndFIESNumBox = new PriteTra.UI.FIESNumBox();
            this.FundingAmountFIESNumBox = new PriteTra.UI.FIESNumBox();
            this.PopulationSizeBeginLabel = new System.Windows.Forms.Label();
            this.PopulationSizeEndLabel = new System.Windows.Forms.Label();
            this.FundingAmountLabel = new System.Windows.Forms.Label();
            this.DateBeginVCLibDateBox = new PriteTra.UI.VCLibDateBox();
            this.DateEndVCLibDateBox = new PriteTra.UI.VCLibDateBox();
            this.DateBeginLabel = new System.Windows.Forms.Label();
            this.DateEndLabel = new System.Windows.Forms.Label();
            this.SuspendLayout();
            // 
            // PopulationSizeBeginLabel
            // 
            this.PopulationSizeBeginLabel.Location = new System.Drawing.Point(12, 15);
            this.PopulationSizeBeginLabel.Name = "PopulationSizeBeginLabel";
            this.PopulationSizeBeginLabel.Size = new System.Drawing.Size(150, 17);
            this.PopulationSizeBeginLabel.Text = "Численность с";
            // 
            // PopulationSizeBeginFIESNumBox
            // 
            this.PopulationSizeBeginFIESNumBox.Location = new System.Drawing.Point(170, 12);
            this.PopulationSizeBeginFIESNumBox.Name = "PopulationSizeBeginFIESNumBox";
            this.PopulationSizeBeginFIESNumBox.Size = new System.Drawing.Size(310, 23);
            this.PopulationSizeBeginFIESNumBox.TabIndex = 1;
            this.PopulationSizeBeginFIESNumBox.DataPath = "PopulationSizeBegin";
            // 
            // PopulationSizeEndLabel
            // 
            this.PopulationSizeEndLabel.Location = new System.Drawing.Point(12, 42);
            this.PopulationSizeEndLabel.Name = "PopulationSizeEndLabel";
            this.PopulationSizeEndLabel.Size = new System.Drawing.Size(150, 17);
            this.PopulationSizeEndLabel.Text = "Численность по";
            // 
            // PopulationSizeEndFIESNumBox
            // 
            this.PopulationSizeEndFIESNumBox.Location = new System.Drawing.Point(170, 39);
            this.PopulationSizeEndFIESNumBox.Name = "PopulationSizeEndFIESNumBox";
            this.PopulationSizeEndFIESNumBox.Size = new System.Drawing.Size(310, 23);
            this.PopulationSizeEndFIESNumBox.TabIndex = 3;
            this.PopulationSizeEndFIESNumBox.DataPath = "PopulationSizeEnd";
            // 
            // FundingAmountLabel
            // 
            this.FundingAmountLabel.Location = new System.Drawing.Point(12, 69);
            this.FundingAmountLabel.Name = "FundingAmountLabel";
            this.FundingAmountLabel.Size = new System.Drawing.Size(150, 17);
            this.FundingAmountLabel.Text = "Сумма финансирования";
            // 
            // FundingAmountFIESNumBox
            // 
            this.FundingAmountFIESNumBox.Location = new System.Drawing.Point(170, 66);
            this.FundingAmountFIESNumBox.Name = "FundingAmountFIESNumBox";
            this.FundingAmountFIESNumBox.Size = new System.Drawing.Size(310, 23);
            this.FundingAmountFIESNumBox.TabIndex = 5;
            this.FundingAmountFIESNumBox.DataPath = "FundingAmount";
            // 
            // DateBeginLabel
            // 
            this.DateBeginLabel.Location = new System.Drawing.Point(12, 96);
            this.DateBeginLabel.Name = "DateBeginLabel";
            this.DateBeginLabel.Size = new System.Drawing.Size(150, 17);
            this.DateBeginLabel.Text = "Дата начала";
            // 
            // DateBeginVCLibDateBox
            // 
            this.DateBeginVCLibDateBox.Location = new System.Drawing.Point(170, 93);
            this.DateBeginVCLibDateBox.Name = "DateBeginVCLibDateBox";
            this.DateBeginVCLibDateBox.Size = new System.Drawing.Size(310, 23);
            this.DateBeginVCLibDateBox.TabIndex = 7;
            this.DateBeginVCLibDateBox.DataPath = "DateBegin";
            // 
            // DateEndLabel
            // 
            this.DateEndLabel.Location = new System.Drawing.Point(12, 123);
            this.DateEndLabel.Name = "DateEndLabel";
            this.DateEndLabel.Size = new System.Drawing.Size(150, 17);
            this.DateEndLabel.Text = "Дата окончания";
            // 
            // DateEndVCLibDateBox
            // 
            this.DateEndVCLibDateBox.Location = new System.Drawing.Point(170, 120);
            this.DateEndVCLibDateBox.Name = "DateEndVCLibDateBox";
            this.DateEndVCLibDateBox.Size = new System.Drawing.Size(310, 23);
            this.DateEndVCLibDateBox.TabIndex = 9;
            this.DateEndVCLibDateBox.DataPath = "DateEnd";
            // 
            // FapFundingForm
            // 
            this.ClientSize = new System.Drawing.Size(492, 193);
            this.Controls.Add(this.PopulationSizeBeginLabel);
            this.Controls.Add(this.PopulationSizeBeginFIESNumBox);
            this.Controls.Add(this.PopulationSizeEndLabel);
            this.Controls.Add(this.PopulationSizeEndFIESNumBox);
            this.Controls.Add(this.FundingAmountLabel);
            this.Controls.Add(this.FundingAmountFIESNumBox);
            this.Controls.Add(this.DateBeginLabel);
            this.Controls.Add(this.DateBeginVCLibDateBox);
            this.Controls.Add(this.DateEndLabel);
            this.Controls.Add(this.DateEndVCLibDateBox);
            this.Name = "FapFundingForm";
            this.Text = "Финансирование ФАП";
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
