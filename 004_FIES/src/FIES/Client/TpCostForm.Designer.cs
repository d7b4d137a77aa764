namespace FIES.Client
{
    [VCLib.Patterns.Client.DataEntryForm.DataForm("FIES.TP_COST")]
    partial class TpCostForm
    {
        public TpCostForm()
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
            this.TpDateVCLibDateBox = new PriteTra.UI.VCLibDateBox();
            this.PeopleCountFIESNumBox = new PriteTra.UI.FIESNumBox();
            this.PeopleSumFIESNumBox = new PriteTra.UI.FIESNumBox();
            this.DescrDbcTextBox = new PriteTra.UI.DbcTextBox();
            this.TfomsSumFIESNumBox = new PriteTra.UI.FIESNumBox();
            this.PlanPeriodVCLibLinkBox = new PriteTra.UI.VCLibLinkBox();
            this.TpSourceVCLibLinkBox = new PriteTra.UI.VCLibLinkBox();
            this.TpDateLabel = new System.Windows.Forms.Label();
            this.PeopleCountLabel = new System.Windows.Forms.Label();
            this.PeopleSumLabel = new System.Windows.Forms.Label();
            this.DescrLabel = new System.Windows.Forms.Label();
            this.TfomsSumLabel = new System.Windows.Forms.Label();
            this.PlanPeriodLabel = new System.Windows.Forms.Label();
            this.TpSourceLabel = new System.Windows.Forms.Label();
            this.panel1 = new System.Windows.Forms.Panel();
            this.panel2 = new System.Windows.Forms.Panel();
            this.next_button = new System.Windows.Forms.Button();
            this.tabControl1 = new System.Windows.Forms.TabControl();
            this.input_tabPage = new System.Windows.Forms.TabPage();
            this.norm_tabPage = new System.Windows.Forms.TabPage();
            this.normDataGrid = new FIES.Client.CustomControls.NormDataGrid();
            this.label1 = new System.Windows.Forms.Label();
            this.regCoeffFiesNumBox = new PriteTra.UI.FIESNumBox();
            this.volumecheckBox = new System.Windows.Forms.CheckBox();
            this.fincheckBox = new System.Windows.Forms.CheckBox();
            this.label2 = new System.Windows.Forms.Label();
            this.nszZpSumFIESNumBox = new PriteTra.UI.FIESNumBox();
            this.AchtungLabel = new System.Windows.Forms.Label();
            this.SuspendLayout();
            // 
            // TpDateLabel
            // 
            this.TpDateLabel.Location = new System.Drawing.Point(12, 15);
            this.TpDateLabel.Name = "TpDateLabel";
            this.TpDateLabel.Size = new System.Drawing.Size(150, 17);
            this.TpDateLabel.Text = "Дата";
            // 
            // TpDateVCLibDateBox
            // 
            this.TpDateVCLibDateBox.Location = new System.Drawing.Point(170, 12);
            this.TpDateVCLibDateBox.Name = "TpDateVCLibDateBox";
            this.TpDateVCLibDateBox.Size = new System.Drawing.Size(310, 23);
            this.TpDateVCLibDateBox.TabIndex = 1;
            this.TpDateVCLibDateBox.DataPath = "TpDate";
            // 
            // PeopleCountLabel
            // 
            this.PeopleCountLabel.Location = new System.Drawing.Point(12, 42);
            this.PeopleCountLabel.Name = "PeopleCountLabel";
            this.PeopleCountLabel.Size = new System.Drawing.Size(150, 17);
            this.PeopleCountLabel.Text = "Численность";
            // 
            // PeopleCountFIESNumBox
            // 
            this.PeopleCountFIESNumBox.Location = new System.Drawing.Point(170, 39);
            this.PeopleCountFIESNumBox.Name = "PeopleCountFIESNumBox";
            this.PeopleCountFIESNumBox.Size = new System.Drawing.Size(310, 23);
            this.PeopleCountFIESNumBox.TabIndex = 3;
            this.PeopleCountFIESNumBox.DataPath = "PeopleCount";
            // 
            // PeopleSumLabel
            // 
            this.PeopleSumLabel.Location = new System.Drawing.Point(12, 69);
            this.PeopleSumLabel.Name = "PeopleSumLabel";
            this.PeopleSumLabel.Size = new System.Drawing.Size(150, 17);
            this.PeopleSumLabel.Text = "Сумма на человека";
            // 
            // PeopleSumFIESNumBox
            // 
            this.PeopleSumFIESNumBox.Location = new System.Drawing.Point(170, 66);
            this.PeopleSumFIESNumBox.Name = "PeopleSumFIESNumBox";
            this.PeopleSumFIESNumBox.Size = new System.Drawing.Size(310, 23);
            this.PeopleSumFIESNumBox.TabIndex = 5;
            this.PeopleSumFIESNumBox.DataPath = "PeopleSum";
            // 
            // DescrLabel
            // 
            this.DescrLabel.Location = new System.Drawing.Point(12, 96);
            this.DescrLabel.Name = "DescrLabel";
            this.DescrLabel.Size = new System.Drawing.Size(150, 17);
            this.DescrLabel.Text = "Описание";
            // 
            // DescrDbcTextBox
            // 
            this.DescrDbcTextBox.Location = new System.Drawing.Point(170, 93);
            this.DescrDbcTextBox.Name = "DescrDbcTextBox";
            this.DescrDbcTextBox.Size = new System.Drawing.Size(310, 23);
            this.DescrDbcTextBox.TabIndex = 7;
            this.DescrDbcTextBox.DataPath = "Descr";
            // 
            // TfomsSumLabel
            // 
            this.TfomsSumLabel.Location = new System.Drawing.Point(12, 123);
            this.TfomsSumLabel.Name = "TfomsSumLabel";
            this.TfomsSumLabel.Size = new System.Drawing.Size(150, 17);
            this.TfomsSumLabel.Text = "Сумма ТФОМС";
            // 
            // TfomsSumFIESNumBox
            // 
            this.TfomsSumFIESNumBox.Location = new System.Drawing.Point(170, 120);
            this.TfomsSumFIESNumBox.Name = "TfomsSumFIESNumBox";
            this.TfomsSumFIESNumBox.Size = new System.Drawing.Size(310, 23);
            this.TfomsSumFIESNumBox.TabIndex = 9;
            this.TfomsSumFIESNumBox.DataPath = "TfomsSum";
            // 
            // PlanPeriodLabel
            // 
            this.PlanPeriodLabel.Location = new System.Drawing.Point(12, 150);
            this.PlanPeriodLabel.Name = "PlanPeriodLabel";
            this.PlanPeriodLabel.Size = new System.Drawing.Size(150, 17);
            this.PlanPeriodLabel.Text = "Плановый период";
            // 
            // PlanPeriodVCLibLinkBox
            // 
            this.PlanPeriodVCLibLinkBox.Location = new System.Drawing.Point(170, 147);
            this.PlanPeriodVCLibLinkBox.Name = "PlanPeriodVCLibLinkBox";
            this.PlanPeriodVCLibLinkBox.Size = new System.Drawing.Size(310, 23);
            this.PlanPeriodVCLibLinkBox.TabIndex = 11;
            this.PlanPeriodVCLibLinkBox.DataPath = "PlanPeriod";
            // 
            // TpSourceLabel
            // 
            this.TpSourceLabel.Location = new System.Drawing.Point(12, 177);
            this.TpSourceLabel.Name = "TpSourceLabel";
            this.TpSourceLabel.Size = new System.Drawing.Size(150, 17);
            this.TpSourceLabel.Text = "Источник финансирования";
            // 
            // TpSourceVCLibLinkBox
            // 
            this.TpSourceVCLibLinkBox.Location = new System.Drawing.Point(170, 174);
            this.TpSourceVCLibLinkBox.Name = "TpSourceVCLibLinkBox";
            this.TpSourceVCLibLinkBox.Size = new System.Drawing.Size(310, 23);
            this.TpSourceVCLibLinkBox.TabIndex = 13;
            this.TpSourceVCLibLinkBox.DataPath = "TpSource";
            // 
            // label1
            // 
            this.label1.Location = new System.Drawing.Point(12, 204);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(150, 17);
            this.label1.Text = "Статьи затрат";
            // 
            // normDataGrid
            // 
            this.normDataGrid.Name = "normDataGrid";
            this.normDataGrid.TabIndex = 15;
            this.normDataGrid.DataPath = "TpCostItems";
            this.normDataGrid.Dock = System.Windows.Forms.DockStyle.Fill;
            // 
            // label2
            // 
            this.label2.Location = new System.Drawing.Point(12, 226);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(150, 17);
            this.label2.Text = "Региональный коэффициент";
            // 
            // regCoeffFiesNumBox
            // 
            this.regCoeffFiesNumBox.Location = new System.Drawing.Point(170, 223);
            this.regCoeffFiesNumBox.Name = "regCoeffFiesNumBox";
            this.regCoeffFiesNumBox.Size = new System.Drawing.Size(310, 23);
            this.regCoeffFiesNumBox.TabIndex = 16;
            this.regCoeffFiesNumBox.DataPath = "RegCorrectionCoefficient";
            // 
            // volumecheckBox
            // 
            this.volumecheckBox.Location = new System.Drawing.Point(170, 250);
            this.volumecheckBox.Name = "volumecheckBox";
            this.volumecheckBox.Size = new System.Drawing.Size(310, 23);
            this.volumecheckBox.TabIndex = 17;
            this.volumecheckBox.Text = "Объёмы";
            // 
            // fincheckBox
            // 
            this.fincheckBox.Location = new System.Drawing.Point(170, 277);
            this.fincheckBox.Name = "fincheckBox";
            this.fincheckBox.Size = new System.Drawing.Size(310, 23);
            this.fincheckBox.TabIndex = 18;
            this.fincheckBox.Text = "Финансирование";
            // 
            // AchtungLabel
            // 
            this.AchtungLabel.Location = new System.Drawing.Point(12, 307);
            this.AchtungLabel.Name = "AchtungLabel";
            this.AchtungLabel.Size = new System.Drawing.Size(150, 17);
            this.AchtungLabel.Text = "Сумма НСЗ";
            // 
            // nszZpSumFIESNumBox
            // 
            this.nszZpSumFIESNumBox.Location = new System.Drawing.Point(170, 304);
            this.nszZpSumFIESNumBox.Name = "nszZpSumFIESNumBox";
            this.nszZpSumFIESNumBox.Size = new System.Drawing.Size(310, 23);
            this.nszZpSumFIESNumBox.TabIndex = 20;
            this.nszZpSumFIESNumBox.DataPath = "NszZpSum";
            // 
            // next_button
            // 
            this.next_button.Location = new System.Drawing.Point(12, 331);
            this.next_button.Name = "next_button";
            this.next_button.Size = new System.Drawing.Size(150, 23);
            this.next_button.Text = "Далее";
            this.next_button.TabIndex = 21;
            // 
            // TpCostForm
            // 
            // 
            // input_tabPage
            // 
            this.input_tabPage.Controls.Add(this.TpDateLabel);
            this.input_tabPage.Controls.Add(this.TpDateVCLibDateBox);
            this.input_tabPage.Controls.Add(this.PeopleCountLabel);
            this.input_tabPage.Controls.Add(this.PeopleCountFIESNumBox);
            this.input_tabPage.Controls.Add(this.PeopleSumLabel);
            this.input_tabPage.Controls.Add(this.PeopleSumFIESNumBox);
            this.input_tabPage.Controls.Add(this.DescrLabel);
            this.input_tabPage.Controls.Add(this.DescrDbcTextBox);
            this.input_tabPage.Controls.Add(this.TfomsSumLabel);
            this.input_tabPage.Controls.Add(this.TfomsSumFIESNumBox);
            this.input_tabPage.Controls.Add(this.PlanPeriodLabel);
            this.input_tabPage.Controls.Add(this.PlanPeriodVCLibLinkBox);
            this.input_tabPage.Controls.Add(this.TpSourceLabel);
            this.input_tabPage.Controls.Add(this.TpSourceVCLibLinkBox);
            this.input_tabPage.Controls.Add(this.label2);
            this.input_tabPage.Controls.Add(this.regCoeffFiesNumBox);
            this.input_tabPage.Controls.Add(this.volumecheckBox);
            this.input_tabPage.Controls.Add(this.fincheckBox);
            this.input_tabPage.Controls.Add(this.AchtungLabel);
            this.input_tabPage.Controls.Add(this.nszZpSumFIESNumBox);
            this.input_tabPage.Controls.Add(this.next_button);
            this.input_tabPage.Name = "input_tabPage";
            this.input_tabPage.Text = "Основные";
            this.input_tabPage.UseVisualStyleBackColor = true;
            // 
            // norm_tabPage
            // 
            this.norm_tabPage.Controls.Add(this.normDataGrid);
            this.norm_tabPage.Name = "norm_tabPage";
            this.norm_tabPage.Text = "Статьи затрат";
            this.norm_tabPage.UseVisualStyleBackColor = true;
            // 
            // tabControl1
            // 
            this.tabControl1.Controls.AddRange(new System.Windows.Forms.Control[] {this.input_tabPage, this.norm_tabPage});
            this.tabControl1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tabControl1.Name = "tabControl1";
            this.ClientSize = new System.Drawing.Size(504, 434);
            this.Controls.Add(this.tabControl1);
            this.Name = "TpCostForm";
            this.Text = "Стоимость программы";
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
