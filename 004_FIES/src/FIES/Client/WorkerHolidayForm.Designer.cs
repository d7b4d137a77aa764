namespace FIES.Client
{
    [VCLib.Patterns.Client.DataEntryForm.DataForm("FIES.WORKER_HOLIDAY")]
    partial class WorkerHolidayForm
    {
        public WorkerHolidayForm()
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
            this.BeginDateFIESDateBox3 = new PriteTra.UI.VCLibDateBox();
            this.EndDateFIESDateBox3 = new PriteTra.UI.VCLibDateBox();
            this.BeginDateLabel = new System.Windows.Forms.Label();
            this.EndDateLabel = new System.Windows.Forms.Label();
            this.WorkerFIESLinkBox = new PriteTra.UI.VCLibLinkBox();
            this.WorkerLabel = new System.Windows.Forms.Label();
            this.label2 = new System.Windows.Forms.Label();
            this.TypeComboBox = new System.Windows.Forms.ComboBox();
            this.TransfersGroupBox = new System.Windows.Forms.GroupBox();
            this.TransfersDataGrid = new FIES.Client.DbcDataGridView();
            this.SuspendLayout();
            // 
            // BeginDateLabel
            // 
            this.BeginDateLabel.Location = new System.Drawing.Point(12, 15);
            this.BeginDateLabel.Name = "BeginDateLabel";
            this.BeginDateLabel.Size = new System.Drawing.Size(150, 17);
            this.BeginDateLabel.Text = "Дата начала";
            // 
            // BeginDateFIESDateBox3
            // 
            this.BeginDateFIESDateBox3.Location = new System.Drawing.Point(170, 12);
            this.BeginDateFIESDateBox3.Name = "BeginDateFIESDateBox3";
            this.BeginDateFIESDateBox3.Size = new System.Drawing.Size(310, 23);
            this.BeginDateFIESDateBox3.TabIndex = 1;
            this.BeginDateFIESDateBox3.DataPath = "BeginDate";
            // 
            // EndDateLabel
            // 
            this.EndDateLabel.Location = new System.Drawing.Point(12, 42);
            this.EndDateLabel.Name = "EndDateLabel";
            this.EndDateLabel.Size = new System.Drawing.Size(150, 17);
            this.EndDateLabel.Text = "Дата окончания";
            // 
            // EndDateFIESDateBox3
            // 
            this.EndDateFIESDateBox3.Location = new System.Drawing.Point(170, 39);
            this.EndDateFIESDateBox3.Name = "EndDateFIESDateBox3";
            this.EndDateFIESDateBox3.Size = new System.Drawing.Size(310, 23);
            this.EndDateFIESDateBox3.TabIndex = 3;
            this.EndDateFIESDateBox3.DataPath = "EndDate";
            // 
            // WorkerLabel
            // 
            this.WorkerLabel.Location = new System.Drawing.Point(12, 69);
            this.WorkerLabel.Name = "WorkerLabel";
            this.WorkerLabel.Size = new System.Drawing.Size(150, 17);
            this.WorkerLabel.Text = "Сотрудник";
            // 
            // WorkerFIESLinkBox
            // 
            this.WorkerFIESLinkBox.Location = new System.Drawing.Point(170, 66);
            this.WorkerFIESLinkBox.Name = "WorkerFIESLinkBox";
            this.WorkerFIESLinkBox.Size = new System.Drawing.Size(310, 23);
            this.WorkerFIESLinkBox.TabIndex = 5;
            this.WorkerFIESLinkBox.DataPath = "Worker";
            // 
            // label2
            // 
            this.label2.Location = new System.Drawing.Point(12, 96);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(150, 17);
            this.label2.Text = "Тип";
            // 
            // TypeComboBox
            // 
            this.TypeComboBox.Location = new System.Drawing.Point(170, 93);
            this.TypeComboBox.Name = "TypeComboBox";
            this.TypeComboBox.Size = new System.Drawing.Size(310, 23);
            this.TypeComboBox.TabIndex = 7;
            // 
            // TransfersDataGrid
            // 
            this.TransfersDataGrid.Location = new System.Drawing.Point(12, 120);
            this.TransfersDataGrid.Name = "TransfersDataGrid";
            this.TransfersDataGrid.Size = new System.Drawing.Size(468, 150);
            this.TransfersDataGrid.TabIndex = 8;
            this.TransfersDataGrid.DataPath = "WorkerHolidayTransfers";
            this.TransfersDataGrid.Columns.Add(new System.Windows.Forms.DataGridViewTextBoxColumn { Name = "HolidayDateColumn", HeaderText = "Дата", DataPropertyName = "HolidayDate" });
            this.TransfersDataGrid.Columns.Add(new System.Windows.Forms.DataGridViewTextBoxColumn { Name = "TransferDateColumn", HeaderText = "Дата переноса", DataPropertyName = "TransferDate" });
            // 
            // WorkerHolidayForm
            // 
            this.ClientSize = new System.Drawing.Size(492, 320);
            this.Controls.Add(this.BeginDateLabel);
            this.Controls.Add(this.BeginDateFIESDateBox3);
            this.Controls.Add(this.EndDateLabel);
            this.Controls.Add(this.EndDateFIESDateBox3);
            this.Controls.Add(this.WorkerLabel);
            this.Controls.Add(this.WorkerFIESLinkBox);
            this.Controls.Add(this.label2);
            this.Controls.Add(this.TypeComboBox);
            this.Controls.Add(this.TransfersDataGrid);
            this.Name = "WorkerHolidayForm";
            this.Text = "Отпуск сотрудника";
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
