namespace FIES.Client
{
    partial class ExpencePayListItemForm
    {
        public ExpencePayListItemForm()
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
            this.label3 = new System.Windows.Forms.Label();
            this.sourcedbcComboBoxTbl = new PriteTra.UI.DbcComboBoxTbl();
            this.label2 = new System.Windows.Forms.Label();
            this.uslokvcLibLinkBox = new PriteTra.UI.VCLibLinkBox();
            this.paymentOrderLinkLabel = new System.Windows.Forms.LinkLabel();
            this.MoLabel = new System.Windows.Forms.Label();
            this.YLabel = new System.Windows.Forms.Label();
            this.MLabel = new System.Windows.Forms.Label();
            this.ItemTypeLabel = new System.Windows.Forms.Label();
            this.ValueLabel = new System.Windows.Forms.Label();
            this.MoVCLibLinkBox = new PriteTra.UI.VCLibLinkBox();
            this.YFIESNumBox = new PriteTra.UI.FIESNumBox();
            this.ItemTypeDbcComboBoxTbl = new PriteTra.UI.DbcComboBoxTbl();
            this.ValueFIESNumBox = new PriteTra.UI.FIESNumBox();
            this.groupBox1 = new System.Windows.Forms.GroupBox();
            this.MonthdbcComboBox = new PriteTra.UI.DbcComboBoxTbl();
            this.kosguLibLinkBox1 = new PriteTra.UI.VCLibLinkBox();
            this.label1 = new System.Windows.Forms.Label();
            this.infoDbcTextBox = new PriteTra.UI.DbcTextBox();
            this.SuspendLayout();
            // 
            // label3
            // 
            this.label3.Location = new System.Drawing.Point(12, 15);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(150, 17);
            this.label3.Text = "Источник оплаты";
            // 
            // sourcedbcComboBoxTbl
            // 
            this.sourcedbcComboBoxTbl.Location = new System.Drawing.Point(170, 12);
            this.sourcedbcComboBoxTbl.Name = "sourcedbcComboBoxTbl";
            this.sourcedbcComboBoxTbl.Size = new System.Drawing.Size(310, 23);
            this.sourcedbcComboBoxTbl.TabIndex = 1;
            this.sourcedbcComboBoxTbl.DataPath = "PaymentSource";
            // 
            // label2
            // 
            this.label2.Location = new System.Drawing.Point(12, 42);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(150, 17);
            this.label2.Text = "Условия оказания";
            // 
            // uslokvcLibLinkBox
            // 
            this.uslokvcLibLinkBox.Location = new System.Drawing.Point(170, 39);
            this.uslokvcLibLinkBox.Name = "uslokvcLibLinkBox";
            this.uslokvcLibLinkBox.Size = new System.Drawing.Size(310, 23);
            this.uslokvcLibLinkBox.TabIndex = 3;
            this.uslokvcLibLinkBox.DataPath = "MedicalTerms";
            // 
            // paymentOrderLinkLabel
            // 
            this.paymentOrderLinkLabel.Location = new System.Drawing.Point(170, 66);
            this.paymentOrderLinkLabel.Name = "paymentOrderLinkLabel";
            this.paymentOrderLinkLabel.Size = new System.Drawing.Size(310, 23);
            this.paymentOrderLinkLabel.TabIndex = 4;
            this.paymentOrderLinkLabel.Text = "Платёжное поручение";
            // 
            // MoLabel
            // 
            this.MoLabel.Location = new System.Drawing.Point(12, 96);
            this.MoLabel.Name = "MoLabel";
            this.MoLabel.Size = new System.Drawing.Size(150, 17);
            this.MoLabel.Text = "МО";
            // 
            // MoVCLibLinkBox
            // 
            this.MoVCLibLinkBox.Location = new System.Drawing.Point(170, 93);
            this.MoVCLibLinkBox.Name = "MoVCLibLinkBox";
            this.MoVCLibLinkBox.Size = new System.Drawing.Size(310, 23);
            this.MoVCLibLinkBox.TabIndex = 6;
            this.MoVCLibLinkBox.DataPath = "Mo";
            // 
            // YLabel
            // 
            this.YLabel.Location = new System.Drawing.Point(12, 123);
            this.YLabel.Name = "YLabel";
            this.YLabel.Size = new System.Drawing.Size(150, 17);
            this.YLabel.Text = "Год";
            // 
            // YFIESNumBox
            // 
            this.YFIESNumBox.Location = new System.Drawing.Point(170, 120);
            this.YFIESNumBox.Name = "YFIESNumBox";
            this.YFIESNumBox.Size = new System.Drawing.Size(310, 23);
            this.YFIESNumBox.TabIndex = 8;
            this.YFIESNumBox.DataPath = "Y";
            // 
            // ItemTypeLabel
            // 
            this.ItemTypeLabel.Location = new System.Drawing.Point(12, 150);
            this.ItemTypeLabel.Name = "ItemTypeLabel";
            this.ItemTypeLabel.Size = new System.Drawing.Size(150, 17);
            this.ItemTypeLabel.Text = "Тип строки";
            // 
            // ItemTypeDbcComboBoxTbl
            // 
            this.ItemTypeDbcComboBoxTbl.Location = new System.Drawing.Point(170, 147);
            this.ItemTypeDbcComboBoxTbl.Name = "ItemTypeDbcComboBoxTbl";
            this.ItemTypeDbcComboBoxTbl.Size = new System.Drawing.Size(310, 23);
            this.ItemTypeDbcComboBoxTbl.TabIndex = 10;
            this.ItemTypeDbcComboBoxTbl.DataPath = "ItemType";
            // 
            // ValueLabel
            // 
            this.ValueLabel.Location = new System.Drawing.Point(12, 177);
            this.ValueLabel.Name = "ValueLabel";
            this.ValueLabel.Size = new System.Drawing.Size(150, 17);
            this.ValueLabel.Text = "Значение";
            // 
            // ValueFIESNumBox
            // 
            this.ValueFIESNumBox.Location = new System.Drawing.Point(170, 174);
            this.ValueFIESNumBox.Name = "ValueFIESNumBox";
            this.ValueFIESNumBox.Size = new System.Drawing.Size(310, 23);
            this.ValueFIESNumBox.TabIndex = 12;
            this.ValueFIESNumBox.DataPath = "Value";
            // 
            // MLabel
            // 
            this.MLabel.Location = new System.Drawing.Point(12, 204);
            this.MLabel.Name = "MLabel";
            this.MLabel.Size = new System.Drawing.Size(150, 17);
            this.MLabel.Text = "Месяц";
            // 
            // MonthdbcComboBox
            // 
            this.MonthdbcComboBox.Location = new System.Drawing.Point(170, 201);
            this.MonthdbcComboBox.Name = "MonthdbcComboBox";
            this.MonthdbcComboBox.Size = new System.Drawing.Size(310, 23);
            this.MonthdbcComboBox.TabIndex = 14;
            this.MonthdbcComboBox.DataPath = "M";
            // 
            // label1
            // 
            this.label1.Location = new System.Drawing.Point(12, 231);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(150, 17);
            this.label1.Text = "КОСГУ";
            // 
            // kosguLibLinkBox1
            // 
            this.kosguLibLinkBox1.Location = new System.Drawing.Point(170, 228);
            this.kosguLibLinkBox1.Name = "kosguLibLinkBox1";
            this.kosguLibLinkBox1.Size = new System.Drawing.Size(310, 23);
            this.kosguLibLinkBox1.TabIndex = 16;
            this.kosguLibLinkBox1.DataPath = "Kosgu";
            // 
            // infoDbcTextBox
            // 
            this.infoDbcTextBox.Location = new System.Drawing.Point(170, 255);
            this.infoDbcTextBox.Name = "infoDbcTextBox";
            this.infoDbcTextBox.Size = new System.Drawing.Size(310, 23);
            this.infoDbcTextBox.TabIndex = 17;
            this.infoDbcTextBox.DataPath = "BankAccount";
            // 
            // ExpencePayListItemForm
            // 
            this.ClientSize = new System.Drawing.Size(492, 328);
            this.Controls.Add(this.label3);
            this.Controls.Add(this.sourcedbcComboBoxTbl);
            this.Controls.Add(this.label2);
            this.Controls.Add(this.uslokvcLibLinkBox);
            this.Controls.Add(this.paymentOrderLinkLabel);
            this.Controls.Add(this.MoLabel);
            this.Controls.Add(this.MoVCLibLinkBox);
            this.Controls.Add(this.YLabel);
            this.Controls.Add(this.YFIESNumBox);
            this.Controls.Add(this.ItemTypeLabel);
            this.Controls.Add(this.ItemTypeDbcComboBoxTbl);
            this.Controls.Add(this.ValueLabel);
            this.Controls.Add(this.ValueFIESNumBox);
            this.Controls.Add(this.MLabel);
            this.Controls.Add(this.MonthdbcComboBox);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.kosguLibLinkBox1);
            this.Controls.Add(this.infoDbcTextBox);
            this.Name = "ExpencePayListItemForm";
            this.Text = "Строка ведомости расходов";
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
