namespace FIES.Client
{
    [VCLib.Patterns.Client.DataEntryForm.DataForm("FIES.PLAN_PERIOD")]
    partial class PlanPeriodForm
    {
        public PlanPeriodForm()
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
            this.YearFIESNumBox = new PriteTra.UI.FIESNumBox();
            this.PlanPeriodMoLinksListView = new PriteTra.UIControls.GridListControl.VCLibListView();
            this.YearLabel = new System.Windows.Forms.Label();
            this.PlanPeriodMoLinksLabel = new System.Windows.Forms.Label();
            this.removeMoLinkLabel = new System.Windows.Forms.LinkLabel();
            this.addMoLinkLabel = new System.Windows.Forms.LinkLabel();
            this.columnHeader1 = new System.Windows.Forms.ColumnHeader();
            this.SuspendLayout();
            // 
            // YearLabel
            // 
            this.YearLabel.Location = new System.Drawing.Point(12, 15);
            this.YearLabel.Name = "YearLabel";
            this.YearLabel.Size = new System.Drawing.Size(150, 17);
            this.YearLabel.Text = "Год";
            // 
            // YearFIESNumBox
            // 
            this.YearFIESNumBox.Location = new System.Drawing.Point(170, 12);
            this.YearFIESNumBox.Name = "YearFIESNumBox";
            this.YearFIESNumBox.Size = new System.Drawing.Size(310, 23);
            this.YearFIESNumBox.TabIndex = 1;
            this.YearFIESNumBox.DataPath = "Year";
            // 
            // PlanPeriodMoLinksLabel
            // 
            this.PlanPeriodMoLinksLabel.Location = new System.Drawing.Point(12, 42);
            this.PlanPeriodMoLinksLabel.Name = "PlanPeriodMoLinksLabel";
            this.PlanPeriodMoLinksLabel.Size = new System.Drawing.Size(150, 17);
            this.PlanPeriodMoLinksLabel.Text = "МО периода";
            // 
            // columnHeader1
            // 
            this.columnHeader1.Width = 440;
            this.columnHeader1.Tag = "PlanPeriod";
            this.columnHeader1.Text = "Плановый период";
            // 
            // PlanPeriodMoLinksListView
            // 
            this.PlanPeriodMoLinksListView.Location = new System.Drawing.Point(12, 61);
            this.PlanPeriodMoLinksListView.Name = "PlanPeriodMoLinksListView";
            this.PlanPeriodMoLinksListView.Size = new System.Drawing.Size(468, 150);
            this.PlanPeriodMoLinksListView.TabIndex = 3;
            this.PlanPeriodMoLinksListView.DataPath = "PlanPeriodMoLinks";
            this.PlanPeriodMoLinksListView.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {this.columnHeader1});
            // 
            // removeMoLinkLabel
            // 
            this.removeMoLinkLabel.Location = new System.Drawing.Point(170, 215);
            this.removeMoLinkLabel.Name = "removeMoLinkLabel";
            this.removeMoLinkLabel.Size = new System.Drawing.Size(310, 23);
            this.removeMoLinkLabel.TabIndex = 4;
            this.removeMoLinkLabel.Text = "Удалить";
            // 
            // addMoLinkLabel
            // 
            this.addMoLinkLabel.Location = new System.Drawing.Point(170, 242);
            this.addMoLinkLabel.Name = "addMoLinkLabel";
            this.addMoLinkLabel.Size = new System.Drawing.Size(310, 23);
            this.addMoLinkLabel.TabIndex = 5;
            this.addMoLinkLabel.Text = "Добавить";
            // 
            // PlanPeriodForm
            // 
            this.ClientSize = new System.Drawing.Size(492, 315);
            this.Controls.Add(this.YearLabel);
            this.Controls.Add(this.YearFIESNumBox);
            this.Controls.Add(this.PlanPeriodMoLinksLabel);
            this.Controls.Add(this.PlanPeriodMoLinksListView);
            this.Controls.Add(this.removeMoLinkLabel);
            this.Controls.Add(this.addMoLinkLabel);
            this.Name = "PlanPeriodForm";
            this.Text = "Плановый период";
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
