namespace FIES.Client
{
    [VCLib.Patterns.Client.DataEntryForm.DataForm("FIES.DASHBOARD_GRAPH_TABLE_COLUMN")]
    partial class DashboardGraphTableColumnForm
    {
        public DashboardGraphTableColumnForm()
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
            this.NameDbcTextBox = new PriteTra.UI.DbcTextBox();
            this.PositionIndexFIESNumBox = new PriteTra.UI.FIESNumBox();
            this.NameLabel = new System.Windows.Forms.Label();
            this.PositionIndexLabel = new System.Windows.Forms.Label();
            this.SuspendLayout();
            // 
            // NameLabel
            // 
            this.NameLabel.Location = new System.Drawing.Point(12, 15);
            this.NameLabel.Name = "NameLabel";
            this.NameLabel.Size = new System.Drawing.Size(150, 17);
            this.NameLabel.Text = "Наименование";
            // 
            // NameDbcTextBox
            // 
            this.NameDbcTextBox.Location = new System.Drawing.Point(170, 12);
            this.NameDbcTextBox.Name = "NameDbcTextBox";
            this.NameDbcTextBox.Size = new System.Drawing.Size(310, 23);
            this.NameDbcTextBox.TabIndex = 1;
            this.NameDbcTextBox.DataPath = "Name";
            // 
            // PositionIndexLabel
            // 
            this.PositionIndexLabel.Location = new System.Drawing.Point(12, 42);
            this.PositionIndexLabel.Name = "PositionIndexLabel";
            this.PositionIndexLabel.Size = new System.Drawing.Size(150, 17);
            this.PositionIndexLabel.Text = "Порядок";
            // 
            // PositionIndexFIESNumBox
            // 
            this.PositionIndexFIESNumBox.Location = new System.Drawing.Point(170, 39);
            this.PositionIndexFIESNumBox.Name = "PositionIndexFIESNumBox";
            this.PositionIndexFIESNumBox.Size = new System.Drawing.Size(310, 23);
            this.PositionIndexFIESNumBox.TabIndex = 3;
            this.PositionIndexFIESNumBox.DataPath = "PositionIndex";
            // 
            // DashboardGraphTableColumnForm
            // 
            this.ClientSize = new System.Drawing.Size(492, 112);
            this.Controls.Add(this.NameLabel);
            this.Controls.Add(this.NameDbcTextBox);
            this.Controls.Add(this.PositionIndexLabel);
            this.Controls.Add(this.PositionIndexFIESNumBox);
            this.Name = "DashboardGraphTableColumnForm";
            this.Text = "Столбец таблицы отчёта";
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
