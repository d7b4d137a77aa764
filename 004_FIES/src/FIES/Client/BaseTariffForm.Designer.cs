namespace FIES.Client
{
    [VCLib.Patterns.Client.DataEntryForm.DataForm("FIES.BASE_TARIFF")]
    partial class BaseTariffForm
    {
        public BaseTariffForm()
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
            this.TariffFIESNumBox = new PriteTra.UI.FIESNumBox();
            this.DateBeginVCLibDateBox = new PriteTra.UI.VCLibDateBox();
            this.DateEndVCLibDateBox = new PriteTra.UI.VCLibDateBox();
            this.PriorityFIESNumBox = new PriteTra.UI.FIESNumBox();
            this.CoefficientLexemVCLibLinkBox = new PriteTra.UI.VCLibLinkBox();
            this.TariffLabel = new System.Windows.Forms.Label();
            this.DateBeginLabel = new System.Windows.Forms.Label();
            this.DateEndLabel = new System.Windows.Forms.Label();
            this.PriorityLabel = new System.Windows.Forms.Label();
            this.CoefficientLexemLabel = new System.Windows.Forms.Label();
            this.conditionFilter = new PriteTra.UIControls.Filter.DbcFilterEditor();
            this.NameLabel = new System.Windows.Forms.Label();
            this.NameDbcTextBox = new PriteTra.UI.DbcTextBox();
            this.tabPage1 = new System.Windows.Forms.TabPage();
            this.tabPage2 = new System.Windows.Forms.TabPage();
            this.tabControl1 = new System.Windows.Forms.TabControl();
            this.dependenciesDbcDataGridView = new FIES.Client.DbcDataGridView();
            this.SuspendLayout();
            // 
            // TariffLabel
            // 
            this.TariffLabel.Location = new System.Drawing.Point(12, 15);
            this.TariffLabel.Name = "TariffLabel";
            this.TariffLabel.Size = new System.Drawing.Size(150, 17);
            this.TariffLabel.Text = "Тариф";
            // 
            // TariffFIESNumBox
            // 
            this.TariffFIESNumBox.Location = new System.Drawing.Point(170, 12);
            this.TariffFIESNumBox.Name = "TariffFIESNumBox";
            this.TariffFIESNumBox.Size = new System.Drawing.Size(310, 23);
            this.TariffFIESNumBox.TabIndex = 1;
            this.TariffFIESNumBox.DataPath = "Tariff";
            // 
            // DateBeginLabel
            // 
            this.DateBeginLabel.Location = new System.Drawing.Point(12, 42);
            this.DateBeginLabel.Name = "DateBeginLabel";
            this.DateBeginLabel.Size = new System.Drawing.Size(150, 17);
            this.DateBeginLabel.Text = "Дата начала";
            // 
            // DateBeginVCLibDateBox
            // 
            this.DateBeginVCLibDateBox.Location = new System.Drawing.Point(170, 39);
            this.DateBeginVCLibDateBox.Name = "DateBeginVCLibDateBox";
            this.DateBeginVCLibDateBox.Size = new System.Drawing.Size(310, 23);
            this.DateBeginVCLibDateBox.TabIndex = 3;
            this.DateBeginVCLibDateBox.DataPath = "DateBegin";
            // 
            // DateEndLabel
            // 
            this.DateEndLabel.Location = new System.Drawing.Point(12, 69);
            this.DateEndLabel.Name = "DateEndLabel";
            this.DateEndLabel.Size = new System.Drawing.Size(150, 17);
            this.DateEndLabel.Text = "Дата окончания";
            // 
            // DateEndVCLibDateBox
            // 
            this.DateEndVCLibDateBox.Location = new System.Drawing.Point(170, 66);
            this.DateEndVCLibDateBox.Name = "DateEndVCLibDateBox";
            this.DateEndVCLibDateBox.Size = new System.Drawing.Size(310, 23);
            this.DateEndVCLibDateBox.TabIndex = 5;
            this.DateEndVCLibDateBox.DataPath = "DateEnd";
            // 
            // PriorityLabel
            // 
            this.PriorityLabel.Location = new System.Drawing.Point(12, 96);
            this.PriorityLabel.Name = "PriorityLabel";
            this.PriorityLabel.Size = new System.Drawing.Size(150, 17);
            this.PriorityLabel.Text = "Приоритет";
            // 
            // PriorityFIESNumBox
            // 
            this.PriorityFIESNumBox.Location = new System.Drawing.Point(170, 93);
            this.PriorityFIESNumBox.Name = "PriorityFIESNumBox";
            this.PriorityFIESNumBox.Size = new System.Drawing.Size(310, 23);
            this.PriorityFIESNumBox.TabIndex = 7;
            this.PriorityFIESNumBox.DataPath = "Priority";
            // 
            // CoefficientLexemLabel
            // 
            this.CoefficientLexemLabel.Location = new System.Drawing.Point(12, 123);
            this.CoefficientLexemLabel.Name = "CoefficientLexemLabel";
            this.CoefficientLexemLabel.Size = new System.Drawing.Size(150, 17);
            this.CoefficientLexemLabel.Text = "Условие коэффициента";
            // 
            // CoefficientLexemVCLibLinkBox
            // 
            this.CoefficientLexemVCLibLinkBox.Location = new System.Drawing.Point(170, 120);
            this.CoefficientLexemVCLibLinkBox.Name = "CoefficientLexemVCLibLinkBox";
            this.CoefficientLexemVCLibLinkBox.Size = new System.Drawing.Size(310, 23);
            this.CoefficientLexemVCLibLinkBox.TabIndex = 9;
            this.CoefficientLexemVCLibLinkBox.DataPath = "CoefficientLexem";
            // 
            // conditionFilter
            // 
            ((PriteTra.UIControls.Filter.DbcFilterEditor)this.conditionFilter).Location = new System.Drawing.Point(170, 147);
            ((PriteTra.UIControls.Filter.DbcFilterEditor)this.conditionFilter).Name = "conditionFilter";
            ((PriteTra.UIControls.Filter.DbcFilterEditor)this.conditionFilter).Size = new System.Drawing.Size(310, 60);
            ((PriteTra.UIControls.Filter.DbcFilterEditor)this.conditionFilter).TabIndex = 10;
            ((PriteTra.UIControls.Filter.DbcFilterEditor)this.conditionFilter).DataPath = "CustomCondition";
            // 
            // NameLabel
            // 
            this.NameLabel.Location = new System.Drawing.Point(12, 214);
            this.NameLabel.Name = "NameLabel";
            this.NameLabel.Size = new System.Drawing.Size(150, 17);
            this.NameLabel.Text = "Наименование";
            // 
            // NameDbcTextBox
            // 
            this.NameDbcTextBox.Location = new System.Drawing.Point(170, 211);
            this.NameDbcTextBox.Name = "NameDbcTextBox";
            this.NameDbcTextBox.Size = new System.Drawing.Size(310, 23);
            this.NameDbcTextBox.TabIndex = 12;
            this.NameDbcTextBox.DataPath = "Name";
            // 
            // dependenciesDbcDataGridView
            // 
            this.dependenciesDbcDataGridView.Name = "dependenciesDbcDataGridView";
            this.dependenciesDbcDataGridView.TabIndex = 13;
            this.dependenciesDbcDataGridView.DataPath = "TariffDependecySettings";
            this.dependenciesDbcDataGridView.Dock = System.Windows.Forms.DockStyle.Fill;
            // 
            // BaseTariffForm
            // 
            // 
            // tabPage1
            // 
            this.tabPage1.Controls.Add(this.TariffLabel);
            this.tabPage1.Controls.Add(this.TariffFIESNumBox);
            this.tabPage1.Controls.Add(this.DateBeginLabel);
            this.tabPage1.Controls.Add(this.DateBeginVCLibDateBox);
            this.tabPage1.Controls.Add(this.DateEndLabel);
            this.tabPage1.Controls.Add(this.DateEndVCLibDateBox);
            this.tabPage1.Controls.Add(this.PriorityLabel);
            this.tabPage1.Controls.Add(this.PriorityFIESNumBox);
            this.tabPage1.Controls.Add(this.CoefficientLexemLabel);
            this.tabPage1.Controls.Add(this.CoefficientLexemVCLibLinkBox);
            this.tabPage1.Controls.Add((PriteTra.UIControls.Filter.DbcFilterEditor)this.conditionFilter);
            this.tabPage1.Controls.Add(this.NameLabel);
            this.tabPage1.Controls.Add(this.NameDbcTextBox);
            this.tabPage1.Name = "tabPage1";
            this.tabPage1.Text = "Основные";
            this.tabPage1.UseVisualStyleBackColor = true;
            // 
            // tabPage2
            // 
            this.tabPage2.Controls.Add(this.dependenciesDbcDataGridView);
            this.tabPage2.Name = "tabPage2";
            this.tabPage2.Text = "Зависимости";
            this.tabPage2.UseVisualStyleBackColor = true;
            // 
            // tabControl1
            // 
            this.tabControl1.Controls.AddRange(new System.Windows.Forms.Control[] {this.tabPage1, this.tabPage2});
            this.tabControl1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tabControl1.Name = "tabControl1";
            this.ClientSize = new System.Drawing.Size(504, 376);
            this.Controls.Add(this.tabControl1);
            this.Name = "BaseTariffForm";
            this.Text = "Базовый тариф";
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
