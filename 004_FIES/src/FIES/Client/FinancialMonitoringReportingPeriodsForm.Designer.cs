namespace FIES.Client
{
    [VCLib.Patterns.Client.DataEntryForm.DataForm("FIES.FINANCIAL_MONITORING_REPORTING_PERIODS")]
    partial class FinancialMonitoringReportingPeriodsForm
    {
        public FinancialMonitoringReportingPeriodsForm()
        {
            InitializeComponent();
            contextCommands = _commands;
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
            this.MonthDbcComboBox = new PriteTra.UI.DbcComboBoxTbl();
            this.YearDbcNumBox = new PriteTra.UI.DbcNumBox();
            this.CreatedAtVCLibDateBox = new PriteTra.UI.VCLibDateBox();
            this.StatusDbcComboBoxTbl = new PriteTra.UI.DbcComboBoxTbl();
            this.CommentDbcTextBox = new PriteTra.UI.DbcTextBox();
            this.MoDbcLinkBox = new PriteTra.UI.FIESLinkBox();
            this.MonthLabel = new System.Windows.Forms.Label();
            this.YearLabel = new System.Windows.Forms.Label();
            this.CreatedAtLabel = new System.Windows.Forms.Label();
            this.StatusLabel = new System.Windows.Forms.Label();
            this.CommentLabel = new System.Windows.Forms.Label();
            this.MoLabel = new System.Windows.Forms.Label();
            this.tabControl1 = new System.Windows.Forms.TabControl();
            this.tabPage1 = new System.Windows.Forms.TabPage();
            this.tabPage2 = new System.Windows.Forms.TabPage();
            this.historyStandardListForm = new VCLib.Client.HistoryStandardListForm();
            this.paymentSourceDbcComboBoxTbl = new PriteTra.UI.DbcComboBoxTbl();
            this.label3 = new System.Windows.Forms.Label();
            this.SuspendLayout();
            // 
            // MonthLabel
            // 
            this.MonthLabel.Location = new System.Drawing.Point(12, 15);
            this.MonthLabel.Name = "MonthLabel";
            this.MonthLabel.Size = new System.Drawing.Size(150, 17);
            this.MonthLabel.Text = "Месяц";
            // 
            // MonthDbcComboBox
            // 
            this.MonthDbcComboBox.Location = new System.Drawing.Point(170, 12);
            this.MonthDbcComboBox.Name = "MonthDbcComboBox";
            this.MonthDbcComboBox.Size = new System.Drawing.Size(310, 23);
            this.MonthDbcComboBox.TabIndex = 1;
            this.MonthDbcComboBox.DataPath = "Month";
            // 
            // YearLabel
            // 
            this.YearLabel.Location = new System.Drawing.Point(12, 42);
            this.YearLabel.Name = "YearLabel";
            this.YearLabel.Size = new System.Drawing.Size(150, 17);
            this.YearLabel.Text = "Год";
            // 
            // YearDbcNumBox
            // 
            this.YearDbcNumBox.Location = new System.Drawing.Point(170, 39);
            this.YearDbcNumBox.Name = "YearDbcNumBox";
            this.YearDbcNumBox.Size = new System.Drawing.Size(310, 23);
            this.YearDbcNumBox.TabIndex = 3;
            this.YearDbcNumBox.DataPath = "Year";
            // 
            // CreatedAtLabel
            // 
            this.CreatedAtLabel.Location = new System.Drawing.Point(12, 69);
            this.CreatedAtLabel.Name = "CreatedAtLabel";
            this.CreatedAtLabel.Size = new System.Drawing.Size(150, 17);
            this.CreatedAtLabel.Text = "Дата создания";
            // 
            // CreatedAtVCLibDateBox
            // 
            this.CreatedAtVCLibDateBox.Location = new System.Drawing.Point(170, 66);
            this.CreatedAtVCLibDateBox.Name = "CreatedAtVCLibDateBox";
            this.CreatedAtVCLibDateBox.Size = new System.Drawing.Size(310, 23);
            this.CreatedAtVCLibDateBox.TabIndex = 5;
            this.CreatedAtVCLibDateBox.DataPath = "CreatedAt";
            // 
            // StatusLabel
            // 
            this.StatusLabel.Location = new System.Drawing.Point(12, 96);
            this.StatusLabel.Name = "StatusLabel";
            this.StatusLabel.Size = new System.Drawing.Size(150, 17);
            this.StatusLabel.Text = "Статус";
            // 
            // StatusDbcComboBoxTbl
            // 
            this.StatusDbcComboBoxTbl.Location = new System.Drawing.Point(170, 93);
            this.StatusDbcComboBoxTbl.Name = "StatusDbcComboBoxTbl";
            this.StatusDbcComboBoxTbl.Size = new System.Drawing.Size(310, 23);
            this.StatusDbcComboBoxTbl.TabIndex = 7;
            this.StatusDbcComboBoxTbl.DataPath = "Status";
            // 
            // CommentLabel
            // 
            this.CommentLabel.Location = new System.Drawing.Point(12, 123);
            this.CommentLabel.Name = "CommentLabel";
            this.CommentLabel.Size = new System.Drawing.Size(150, 17);
            this.CommentLabel.Text = "Комментарий";
            // 
            // CommentDbcTextBox
            // 
            this.CommentDbcTextBox.Location = new System.Drawing.Point(170, 120);
            this.CommentDbcTextBox.Name = "CommentDbcTextBox";
            this.CommentDbcTextBox.Size = new System.Drawing.Size(310, 23);
            this.CommentDbcTextBox.TabIndex = 9;
            this.CommentDbcTextBox.DataPath = "Comment";
            // 
            // MoLabel
            // 
            this.MoLabel.Location = new System.Drawing.Point(12, 150);
            this.MoLabel.Name = "MoLabel";
            this.MoLabel.Size = new System.Drawing.Size(150, 17);
            this.MoLabel.Text = "МО";
            // 
            // MoDbcLinkBox
            // 
            this.MoDbcLinkBox.Location = new System.Drawing.Point(170, 147);
            this.MoDbcLinkBox.Name = "MoDbcLinkBox";
            this.MoDbcLinkBox.Size = new System.Drawing.Size(310, 23);
            this.MoDbcLinkBox.TabIndex = 11;
            this.MoDbcLinkBox.DataPath = "Mo";
            // 
            // label3
            // 
            this.label3.Location = new System.Drawing.Point(12, 177);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(150, 17);
            this.label3.Text = "История";
            // 
            // historyStandardListForm
            // 
            this.historyStandardListForm.Name = "historyStandardListForm";
            this.historyStandardListForm.TabIndex = 13;
            this.historyStandardListForm.DataPath = "FinancialMonitoringReportingPeriodsID";
            this.historyStandardListForm.HistoryDataName = "FIES.FINANCIAL_MONITORING_REPORTING_PERIODS_HISTORY";
            this.historyStandardListForm.Dock = System.Windows.Forms.DockStyle.Fill;
            // 
            // paymentSourceDbcComboBoxTbl
            // 
            this.paymentSourceDbcComboBoxTbl.Location = new System.Drawing.Point(170, 196);
            this.paymentSourceDbcComboBoxTbl.Name = "paymentSourceDbcComboBoxTbl";
            this.paymentSourceDbcComboBoxTbl.Size = new System.Drawing.Size(310, 23);
            this.paymentSourceDbcComboBoxTbl.TabIndex = 13;
            this.paymentSourceDbcComboBoxTbl.DataPath = "PaymentSource";
            // 
            // FinancialMonitoringReportingPeriodsForm
            // 
            // 
            // tabPage1
            // 
            this.tabPage1.Controls.Add(this.MonthLabel);
            this.tabPage1.Controls.Add(this.MonthDbcComboBox);
            this.tabPage1.Controls.Add(this.YearLabel);
            this.tabPage1.Controls.Add(this.YearDbcNumBox);
            this.tabPage1.Controls.Add(this.CreatedAtLabel);
            this.tabPage1.Controls.Add(this.CreatedAtVCLibDateBox);
            this.tabPage1.Controls.Add(this.StatusLabel);
            this.tabPage1.Controls.Add(this.StatusDbcComboBoxTbl);
            this.tabPage1.Controls.Add(this.CommentLabel);
            this.tabPage1.Controls.Add(this.CommentDbcTextBox);
            this.tabPage1.Controls.Add(this.MoLabel);
            this.tabPage1.Controls.Add(this.MoDbcLinkBox);
            this.tabPage1.Controls.Add(this.paymentSourceDbcComboBoxTbl);
            this.tabPage1.Name = "tabPage1";
            this.tabPage1.Text = "Основные";
            this.tabPage1.UseVisualStyleBackColor = true;
            // 
            // tabPage2
            // 
            this.tabPage2.Controls.Add(this.historyStandardListForm);
            this.tabPage2.Name = "tabPage2";
            this.tabPage2.Text = "История";
            this.tabPage2.UseVisualStyleBackColor = true;
            // 
            // tabControl1
            // 
            this.tabControl1.Controls.AddRange(new System.Windows.Forms.Control[] {this.tabPage1, this.tabPage2});
            this.tabControl1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tabControl1.Name = "tabControl1";
            this.ClientSize = new System.Drawing.Size(504, 376);
            this.Controls.Add(this.tabControl1);
            this.Name = "FinancialMonitoringReportingPeriodsForm";
            this.Text = "Отчётный период мониторинга";
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
