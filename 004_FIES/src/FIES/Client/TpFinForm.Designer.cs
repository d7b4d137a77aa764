namespace FIES.Client
{
    [VCLib.Patterns.Client.DataEntryForm.DataForm("FIES.TP_FIN")]
    partial class TpFinForm
    {
        public TpFinForm()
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
            this.TpDateLabel = new System.Windows.Forms.Label();
            this.documentDateVcLibDateBox = new PriteTra.UI.VCLibDateBox();
            this.label1 = new System.Windows.Forms.Label();
            this.groupBox1 = new System.Windows.Forms.GroupBox();
            this.tpfingroupsListView = new FIES.Client.DbcListView2();
            this.columnHeader1 = new System.Windows.Forms.ColumnHeader();
            this.columnHeader19 = new System.Windows.Forms.ColumnHeader();
            this.columnHeader2 = new System.Windows.Forms.ColumnHeader();
            this.columnHeader3 = new System.Windows.Forms.ColumnHeader();
            this.columnHeader4 = new System.Windows.Forms.ColumnHeader();
            this.panel1 = new System.Windows.Forms.Panel();
            this.ClosePlanButton = new System.Windows.Forms.Button();
            this.groupBox1.SuspendLayout();
            this.panel1.SuspendLayout();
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
            this.TpDateLabel.Text = "Дата программы";
            // 
            // TpDateVCLibDateBox
            // 
            this.TpDateVCLibDateBox.Location = new System.Drawing.Point(170, 39);
            this.TpDateVCLibDateBox.Name = "TpDateVCLibDateBox";
            this.TpDateVCLibDateBox.Size = new System.Drawing.Size(310, 23);
            this.TpDateVCLibDateBox.TabIndex = 3;
            this.TpDateVCLibDateBox.DataPath = "TpDate";
            // 
            // label1
            // 
            this.label1.Location = new System.Drawing.Point(12, 69);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(150, 17);
            this.label1.Text = "Дата документа";
            // 
            // documentDateVcLibDateBox
            // 
            this.documentDateVcLibDateBox.Location = new System.Drawing.Point(170, 66);
            this.documentDateVcLibDateBox.Name = "documentDateVcLibDateBox";
            this.documentDateVcLibDateBox.Size = new System.Drawing.Size(310, 23);
            this.documentDateVcLibDateBox.TabIndex = 5;
            this.documentDateVcLibDateBox.DataPath = "DocumentDate";
            // 
            // columnHeader1
            // 
            this.columnHeader1.Width = 200;
            this.columnHeader1.Tag = "TpFinTypeLink";
            this.columnHeader1.Text = "Тип финансирования";
            // 
            // columnHeader19
            // 
            this.columnHeader19.Width = 110;
            this.columnHeader19.Tag = "BaseTariff";
            this.columnHeader19.Text = "Базовый тариф";
            // 
            // columnHeader2
            // 
            this.columnHeader2.Width = 110;
            this.columnHeader2.Tag = "SoulCDintCount";
            this.columnHeader2.Text = "Количество";
            // 
            // columnHeader3
            // 
            this.columnHeader3.Width = 110;
            this.columnHeader3.Tag = "CorrectionCoefficent";
            this.columnHeader3.Text = "Коэффициент";
            // 
            // columnHeader4
            // 
            this.columnHeader4.Width = 110;
            this.columnHeader4.Tag = "GroupSum";
            this.columnHeader4.Text = "Итог по группе";
            // 
            // tpfingroupsListView
            // 
            this.tpfingroupsListView.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {this.columnHeader1, this.columnHeader19, this.columnHeader2, this.columnHeader3, this.columnHeader4});
            this.tpfingroupsListView.DataPath = "TpFinGroups";
            this.tpfingroupsListView.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right;
            this.tpfingroupsListView.Location = new System.Drawing.Point(6, 19);
            this.tpfingroupsListView.Size = new System.Drawing.Size(648, 205);
            this.tpfingroupsListView.Name = "tpfingroupsListView";
            this.tpfingroupsListView.TabIndex = 0;
            // 
            // groupBox1
            // 
            this.groupBox1.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right;
            this.groupBox1.Controls.Add(this.tpfingroupsListView);
            this.groupBox1.Location = new System.Drawing.Point(12, 96);
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.Size = new System.Drawing.Size(660, 230);
            this.groupBox1.TabIndex = 6;
            this.groupBox1.TabStop = false;
            this.groupBox1.Text = "Группы программы";
            // 
            // ClosePlanButton
            // 
            this.ClosePlanButton.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right;
            this.ClosePlanButton.Location = new System.Drawing.Point(510, 6);
            this.ClosePlanButton.Name = "ClosePlanButton";
            this.ClosePlanButton.Size = new System.Drawing.Size(150, 23);
            this.ClosePlanButton.TabIndex = 0;
            this.ClosePlanButton.Text = "Закрыть план";
            // 
            // panel1
            // 
            this.panel1.Controls.Add(this.ClosePlanButton);
            this.panel1.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(684, 36);
            this.panel1.TabIndex = 7;
            // 
            // TpFinForm
            // 
            this.ClientSize = new System.Drawing.Size(684, 404);
            this.Controls.Add(this.PlanPeriodLabel);
            this.Controls.Add(this.PlanPeriodVCLibLinkBox);
            this.Controls.Add(this.TpDateLabel);
            this.Controls.Add(this.TpDateVCLibDateBox);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.documentDateVcLibDateBox);
            this.Controls.Add(this.groupBox1);
            this.Controls.Add(this.panel1);
            this.Name = "TpFinForm";
            this.Text = "Финансирование программы";
            this.groupBox1.ResumeLayout(false);
            this.panel1.ResumeLayout(false);
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
