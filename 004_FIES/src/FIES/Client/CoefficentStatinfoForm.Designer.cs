namespace FIES.Client
{
    [VCLib.Patterns.Client.DataEntryForm.DataForm("FIES.COEFFICENT_STATINFO")]
    partial class CoefficentStatinfoForm
    {
        public CoefficentStatinfoForm()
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
            this.tlp = new System.Windows.Forms.TableLayoutPanel();
            this.SluchCountLabel = new System.Windows.Forms.Label();
            this.SluchCountFIESNumBox = new PriteTra.UI.FIESNumBox();
            this.CoefficientLabel = new System.Windows.Forms.Label();
            this.CoefficientVCLibLinkBox = new PriteTra.UI.VCLibLinkBox();
            this.PlanPeriodLabel = new System.Windows.Forms.Label();
            this.PlanPeriodVCLibLinkBox = new PriteTra.UI.VCLibLinkBox();
            this.MoLabel = new System.Windows.Forms.Label();
            this.MoVCLibLinkBox = new PriteTra.UI.VCLibLinkBox();
            this.tlp.SuspendLayout();
            this.SuspendLayout();
            // 
            // tlp
            // 
            this.tlp.ColumnCount = 2;
            this.tlp.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 158F));
            this.tlp.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tlp.Controls.Add(this.SluchCountLabel, 0, 0);
            this.tlp.Controls.Add(this.SluchCountFIESNumBox, 1, 0);
            this.tlp.Controls.Add(this.CoefficientLabel, 0, 1);
            this.tlp.Controls.Add(this.CoefficientVCLibLinkBox, 1, 1);
            this.tlp.Controls.Add(this.PlanPeriodLabel, 0, 2);
            this.tlp.Controls.Add(this.PlanPeriodVCLibLinkBox, 1, 2);
            this.tlp.Controls.Add(this.MoLabel, 0, 3);
            this.tlp.Controls.Add(this.MoVCLibLinkBox, 1, 3);
            this.tlp.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tlp.Name = "tlp";
            this.tlp.RowCount = 4;
            this.tlp.TabIndex = 0;
            // 
            // SluchCountLabel
            // 
            this.SluchCountLabel.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.SluchCountLabel.Name = "SluchCountLabel";
            this.SluchCountLabel.Size = new System.Drawing.Size(150, 17);
            this.SluchCountLabel.Text = "Количество случаев";
            // 
            // SluchCountFIESNumBox
            // 
            this.SluchCountFIESNumBox.Dock = System.Windows.Forms.DockStyle.Fill;
            this.SluchCountFIESNumBox.Name = "SluchCountFIESNumBox";
            this.SluchCountFIESNumBox.TabIndex = 1;
            this.SluchCountFIESNumBox.DataPath = "SluchCount";
            // 
            // CoefficientLabel
            // 
            this.CoefficientLabel.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.CoefficientLabel.Name = "CoefficientLabel";
            this.CoefficientLabel.Size = new System.Drawing.Size(150, 17);
            this.CoefficientLabel.Text = "Коэффициент";
            // 
            // CoefficientVCLibLinkBox
            // 
            this.CoefficientVCLibLinkBox.Dock = System.Windows.Forms.DockStyle.Fill;
            this.CoefficientVCLibLinkBox.Name = "CoefficientVCLibLinkBox";
            this.CoefficientVCLibLinkBox.TabIndex = 3;
            this.CoefficientVCLibLinkBox.DataPath = "Coefficient";
            // 
            // PlanPeriodLabel
            // 
            this.PlanPeriodLabel.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.PlanPeriodLabel.Name = "PlanPeriodLabel";
            this.PlanPeriodLabel.Size = new System.Drawing.Size(150, 17);
            this.PlanPeriodLabel.Text = "Период";
            // 
            // PlanPeriodVCLibLinkBox
            // 
            this.PlanPeriodVCLibLinkBox.Dock = System.Windows.Forms.DockStyle.Fill;
            this.PlanPeriodVCLibLinkBox.Name = "PlanPeriodVCLibLinkBox";
            this.PlanPeriodVCLibLinkBox.TabIndex = 5;
            this.PlanPeriodVCLibLinkBox.DataPath = "PlanPeriod";
            // 
            // MoLabel
            // 
            this.MoLabel.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.MoLabel.Name = "MoLabel";
            this.MoLabel.Size = new System.Drawing.Size(150, 17);
            this.MoLabel.Text = "МО";
            // 
            // MoVCLibLinkBox
            // 
            this.MoVCLibLinkBox.Dock = System.Windows.Forms.DockStyle.Fill;
            this.MoVCLibLinkBox.Name = "MoVCLibLinkBox";
            this.MoVCLibLinkBox.TabIndex = 7;
            this.MoVCLibLinkBox.DataPath = "Mo";
            // 
            // CoefficentStatinfoForm
            // 
            this.ClientSize = new System.Drawing.Size(492, 180);
            this.Controls.Add(this.tlp);
            this.Name = "CoefficentStatinfoForm";
            this.Text = "Статистика коэффициента";
            this.tlp.ResumeLayout(false);
            this.tlp.PerformLayout();
            this.ResumeLayout(false);
        }
    }
}
