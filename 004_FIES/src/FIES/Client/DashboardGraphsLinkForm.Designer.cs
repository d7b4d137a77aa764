namespace FIES.Client
{
    [VCLib.Patterns.Client.DataEntryForm.DataForm("FIES.DASHBOARD_GRAPHS_LINK")]
    partial class DashboardGraphsLinkForm
    {
        public DashboardGraphsLinkForm()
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
            this.ChildDashboardGraphReportVCLibLinkBox = new PriteTra.UI.VCLibLinkBox();
            this.IndexFIESNumBox = new PriteTra.UI.FIESNumBox();
            this.ChildDashboardGraphReportLabel = new System.Windows.Forms.Label();
            this.IndexLabel = new System.Windows.Forms.Label();
            this.SuspendLayout();
            // 
            // ChildDashboardGraphReportLabel
            // 
            this.ChildDashboardGraphReportLabel.Location = new System.Drawing.Point(12, 15);
            this.ChildDashboardGraphReportLabel.Name = "ChildDashboardGraphReportLabel";
            this.ChildDashboardGraphReportLabel.Size = new System.Drawing.Size(150, 17);
            this.ChildDashboardGraphReportLabel.Text = "Дочерний отчёт";
            // 
            // ChildDashboardGraphReportVCLibLinkBox
            // 
            this.ChildDashboardGraphReportVCLibLinkBox.Location = new System.Drawing.Point(170, 12);
            this.ChildDashboardGraphReportVCLibLinkBox.Name = "ChildDashboardGraphReportVCLibLinkBox";
            this.ChildDashboardGraphReportVCLibLinkBox.Size = new System.Drawing.Size(310, 23);
            this.ChildDashboardGraphReportVCLibLinkBox.TabIndex = 1;
            this.ChildDashboardGraphReportVCLibLinkBox.DataPath = "ChildDashboardGraphReport";
            // 
            // IndexLabel
            // 
            this.IndexLabel.Location = new System.Drawing.Point(12, 42);
            this.IndexLabel.Name = "IndexLabel";
            this.IndexLabel.Size = new System.Drawing.Size(150, 17);
            this.IndexLabel.Text = "Порядок";
            // 
            // IndexFIESNumBox
            // 
            this.IndexFIESNumBox.Location = new System.Drawing.Point(170, 39);
            this.IndexFIESNumBox.Name = "IndexFIESNumBox";
            this.IndexFIESNumBox.Size = new System.Drawing.Size(310, 23);
            this.IndexFIESNumBox.TabIndex = 3;
            this.IndexFIESNumBox.DataPath = "Index";
            // 
            // DashboardGraphsLinkForm
            // 
            this.ClientSize = new System.Drawing.Size(492, 112);
            this.Controls.Add(this.ChildDashboardGraphReportLabel);
            this.Controls.Add(this.ChildDashboardGraphReportVCLibLinkBox);
            this.Controls.Add(this.IndexLabel);
            this.Controls.Add(this.IndexFIESNumBox);
            this.Name = "DashboardGraphsLinkForm";
            this.Text = "Связь отчётов панели";
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
