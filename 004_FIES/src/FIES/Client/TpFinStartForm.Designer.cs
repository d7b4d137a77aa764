namespace FIES.Client
{
    partial class TpFinStartForm
    {
        public TpFinStartForm()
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
            this.PlanPeriodVCLibLinkBox = new PriteTra.UI.VCLibLinkBox();
            this.PlanPeriodLabel = new System.Windows.Forms.Label();
            this.TpDateVCLibDateBox = new PriteTra.UI.VCLibDateBox();
            this.TpSourceLabel = new System.Windows.Forms.Label();
            this.TpDateLabel = new System.Windows.Forms.Label();
            this.TpCostVCLibLinkBox = new PriteTra.UI.VCLibLinkBox();
            this.label1 = new System.Windows.Forms.Label();
            this.TpFinSettingsVCLibLinkBox = new PriteTra.UI.VCLibLinkBox();
            this.SuspendLayout();
            // 
            // PlanPeriodLabel
            // 
            this.PlanPeriodLabel.Location = new System.Drawing.Point(12, 15);
            this.PlanPeriodLabel.Name = "PlanPeriodLabel";
            this.PlanPeriodLabel.Size = new System.Drawing.Size(150, 17);
            this.PlanPeriodLabel.Text = "Плановый период";
            // 
            // PlanPeriodVCLibLinkBox
            // 
            this.PlanPeriodVCLibLinkBox.Location = new System.Drawing.Point(170, 12);
            this.PlanPeriodVCLibLinkBox.Name = "PlanPeriodVCLibLinkBox";
            this.PlanPeriodVCLibLinkBox.Size = new System.Drawing.Size(310, 23);
            this.PlanPeriodVCLibLinkBox.TabIndex = 1;
            this.PlanPeriodVCLibLinkBox.DataPath = "PlanPeriod";
            // 
            // TpDateLabel
            // 
            this.TpDateLabel.Location = new System.Drawing.Point(12, 42);
            this.TpDateLabel.Name = "TpDateLabel";
            this.TpDateLabel.Size = new System.Drawing.Size(150, 17);
            this.TpDateLabel.Text = "Дата";
            // 
            // TpDateVCLibDateBox
            // 
            this.TpDateVCLibDateBox.Location = new System.Drawing.Point(170, 39);
            this.TpDateVCLibDateBox.Name = "TpDateVCLibDateBox";
            this.TpDateVCLibDateBox.Size = new System.Drawing.Size(310, 23);
            this.TpDateVCLibDateBox.TabIndex = 3;
            this.TpDateVCLibDateBox.DataPath = "TpDate";
            // 
            // TpSourceLabel
            // 
            this.TpSourceLabel.Location = new System.Drawing.Point(12, 69);
            this.TpSourceLabel.Name = "TpSourceLabel";
            this.TpSourceLabel.Size = new System.Drawing.Size(150, 17);
            this.TpSourceLabel.Text = "Стоимость программы";
            // 
            // TpCostVCLibLinkBox
            // 
            this.TpCostVCLibLinkBox.Location = new System.Drawing.Point(170, 66);
            this.TpCostVCLibLinkBox.Name = "TpCostVCLibLinkBox";
            this.TpCostVCLibLinkBox.Size = new System.Drawing.Size(310, 23);
            this.TpCostVCLibLinkBox.TabIndex = 5;
            this.TpCostVCLibLinkBox.DataPath = "TpCost";
            // 
            // label1
            // 
            this.label1.Location = new System.Drawing.Point(12, 96);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(150, 17);
            this.label1.Text = "Настройки финансирования";
            // 
            // TpFinSettingsVCLibLinkBox
            // 
            this.TpFinSettingsVCLibLinkBox.Location = new System.Drawing.Point(170, 93);
            this.TpFinSettingsVCLibLinkBox.Name = "TpFinSettingsVCLibLinkBox";
            this.TpFinSettingsVCLibLinkBox.Size = new System.Drawing.Size(310, 23);
            this.TpFinSettingsVCLibLinkBox.TabIndex = 7;
            this.TpFinSettingsVCLibLinkBox.DataPath = "TpFinSettings";
            // 
            // TpFinStartForm
            // 
            this.ClientSize = new System.Drawing.Size(492, 166);
            this.Controls.Add(this.PlanPeriodLabel);
            this.Controls.Add(this.PlanPeriodVCLibLinkBox);
            this.Controls.Add(this.TpDateLabel);
            this.Controls.Add(this.TpDateVCLibDateBox);
            this.Controls.Add(this.TpSourceLabel);
            this.Controls.Add(this.TpCostVCLibLinkBox);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.TpFinSettingsVCLibLinkBox);
            this.Name = "TpFinStartForm";
            this.Text = "Начало финансирования программы";
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
