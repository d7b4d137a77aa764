namespace FIES.Client
{
    [VCLib.Patterns.Client.DataEntryForm.DataForm("FIES.MONITORING_PERIOD_CLOSE_SETTING")]
    partial class MonitoringPeriodCloseSettingForm
    {
        public MonitoringPeriodCloseSettingForm()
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
            this.IsActiveDbcCheckBox = new PriteTra.UI.DbcCheckBox();
            this.MathOperationTypeDbcComboBoxTbl = new PriteTra.UI.DbcComboBoxTbl();
            this.ItemTypeLabel = new System.Windows.Forms.Label();
            this.PaymentSourceLabel = new System.Windows.Forms.Label();
            this.MathOperationTypeLabel = new System.Windows.Forms.Label();
            this.itemTypeFilterDbcComboBoxTbl = new PriteTra.UI.DbcComboBoxTbl();
            this.paymentSourceFilterDbcComboBoxTbl = new PriteTra.UI.DbcComboBoxTbl();
            this.panel1 = new System.Windows.Forms.Panel();
            this.panel2 = new System.Windows.Forms.Panel();
            this.groupBox1 = new System.Windows.Forms.GroupBox();
            this.payListItemsFilterDbcFilterEditor = new PriteTra.UIControls.Filter.DbcFilterEditor();
            this.panel3 = new System.Windows.Forms.Panel();
            this.paymentSourceDbcComboBoxTbl = new PriteTra.UI.DbcComboBoxTbl();
            this.MedicalTermsDbcLinkBox = new PriteTra.UI.DbcLinkBox2();
            this.itemTypeDbcComboBoxTbl = new PriteTra.UI.DbcComboBoxTbl();
            this.label1 = new System.Windows.Forms.Label();
            this.label2 = new System.Windows.Forms.Label();
            this.label3 = new System.Windows.Forms.Label();
            this.KosguDbcLinkBox = new PriteTra.UI.DbcLinkBox2();
            this.label4 = new System.Windows.Forms.Label();
            this.SuspendLayout();
            // 
            // IsActiveDbcCheckBox
            // 
            this.IsActiveDbcCheckBox.Location = new System.Drawing.Point(170, 12);
            this.IsActiveDbcCheckBox.Name = "IsActiveDbcCheckBox";
            this.IsActiveDbcCheckBox.Size = new System.Drawing.Size(310, 23);
            this.IsActiveDbcCheckBox.TabIndex = 0;
            this.IsActiveDbcCheckBox.Text = "Действует";
            this.IsActiveDbcCheckBox.DataPath = "IsActive";
            // 
            // MathOperationTypeLabel
            // 
            this.MathOperationTypeLabel.Location = new System.Drawing.Point(12, 42);
            this.MathOperationTypeLabel.Name = "MathOperationTypeLabel";
            this.MathOperationTypeLabel.Size = new System.Drawing.Size(150, 17);
            this.MathOperationTypeLabel.Text = "Операция";
            // 
            // MathOperationTypeDbcComboBoxTbl
            // 
            this.MathOperationTypeDbcComboBoxTbl.Location = new System.Drawing.Point(170, 39);
            this.MathOperationTypeDbcComboBoxTbl.Name = "MathOperationTypeDbcComboBoxTbl";
            this.MathOperationTypeDbcComboBoxTbl.Size = new System.Drawing.Size(310, 23);
            this.MathOperationTypeDbcComboBoxTbl.TabIndex = 2;
            this.MathOperationTypeDbcComboBoxTbl.DataPath = "MathOperationType";
            // 
            // label1
            // 
            this.label1.Location = new System.Drawing.Point(12, 69);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(150, 17);
            this.label1.Text = "Фильтр по типу";
            // 
            // itemTypeFilterDbcComboBoxTbl
            // 
            this.itemTypeFilterDbcComboBoxTbl.Location = new System.Drawing.Point(170, 66);
            this.itemTypeFilterDbcComboBoxTbl.Name = "itemTypeFilterDbcComboBoxTbl";
            this.itemTypeFilterDbcComboBoxTbl.Size = new System.Drawing.Size(310, 23);
            this.itemTypeFilterDbcComboBoxTbl.TabIndex = 4;
            this.itemTypeFilterDbcComboBoxTbl.DataPath = "ItemTypeFilter";
            // 
            // label2
            // 
            this.label2.Location = new System.Drawing.Point(12, 96);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(150, 17);
            this.label2.Text = "Фильтр источника оплаты";
            // 
            // paymentSourceFilterDbcComboBoxTbl
            // 
            this.paymentSourceFilterDbcComboBoxTbl.Location = new System.Drawing.Point(170, 93);
            this.paymentSourceFilterDbcComboBoxTbl.Name = "paymentSourceFilterDbcComboBoxTbl";
            this.paymentSourceFilterDbcComboBoxTbl.Size = new System.Drawing.Size(310, 23);
            this.paymentSourceFilterDbcComboBoxTbl.TabIndex = 6;
            this.paymentSourceFilterDbcComboBoxTbl.DataPath = "PaymentSourceFilter";
            // 
            // label3
            // 
            this.label3.Location = new System.Drawing.Point(12, 123);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(150, 17);
            this.label3.Text = "Фильтр строк ведомости";
            // 
            // payListItemsFilterDbcFilterEditor
            // 
            this.payListItemsFilterDbcFilterEditor.Location = new System.Drawing.Point(170, 120);
            this.payListItemsFilterDbcFilterEditor.Name = "payListItemsFilterDbcFilterEditor";
            this.payListItemsFilterDbcFilterEditor.Size = new System.Drawing.Size(310, 60);
            this.payListItemsFilterDbcFilterEditor.TabIndex = 8;
            this.payListItemsFilterDbcFilterEditor.DataPath = "PayListItemsFilterLexem";
            // 
            // PaymentSourceLabel
            // 
            this.PaymentSourceLabel.Location = new System.Drawing.Point(12, 187);
            this.PaymentSourceLabel.Name = "PaymentSourceLabel";
            this.PaymentSourceLabel.Size = new System.Drawing.Size(150, 17);
            this.PaymentSourceLabel.Text = "Источник оплаты";
            // 
            // paymentSourceDbcComboBoxTbl
            // 
            this.paymentSourceDbcComboBoxTbl.Location = new System.Drawing.Point(170, 184);
            this.paymentSourceDbcComboBoxTbl.Name = "paymentSourceDbcComboBoxTbl";
            this.paymentSourceDbcComboBoxTbl.Size = new System.Drawing.Size(310, 23);
            this.paymentSourceDbcComboBoxTbl.TabIndex = 10;
            this.paymentSourceDbcComboBoxTbl.DataPath = "PaymentSource";
            // 
            // label4
            // 
            this.label4.Location = new System.Drawing.Point(12, 214);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(150, 17);
            this.label4.Text = "Условия оказания";
            // 
            // MedicalTermsDbcLinkBox
            // 
            this.MedicalTermsDbcLinkBox.Location = new System.Drawing.Point(170, 211);
            this.MedicalTermsDbcLinkBox.Name = "MedicalTermsDbcLinkBox";
            this.MedicalTermsDbcLinkBox.Size = new System.Drawing.Size(310, 23);
            this.MedicalTermsDbcLinkBox.TabIndex = 12;
            this.MedicalTermsDbcLinkBox.DataPath = "MedicalTerms";
            // 
            // ItemTypeLabel
            // 
            this.ItemTypeLabel.Location = new System.Drawing.Point(12, 241);
            this.ItemTypeLabel.Name = "ItemTypeLabel";
            this.ItemTypeLabel.Size = new System.Drawing.Size(150, 17);
            this.ItemTypeLabel.Text = "Тип строки";
            // 
            // itemTypeDbcComboBoxTbl
            // 
            this.itemTypeDbcComboBoxTbl.Location = new System.Drawing.Point(170, 238);
            this.itemTypeDbcComboBoxTbl.Name = "itemTypeDbcComboBoxTbl";
            this.itemTypeDbcComboBoxTbl.Size = new System.Drawing.Size(310, 23);
            this.itemTypeDbcComboBoxTbl.TabIndex = 14;
            this.itemTypeDbcComboBoxTbl.DataPath = "ItemType";
            // 
            // KosguDbcLinkBox
            // 
            this.KosguDbcLinkBox.Location = new System.Drawing.Point(170, 265);
            this.KosguDbcLinkBox.Name = "KosguDbcLinkBox";
            this.KosguDbcLinkBox.Size = new System.Drawing.Size(310, 23);
            this.KosguDbcLinkBox.TabIndex = 15;
            this.KosguDbcLinkBox.DataPath = "Kosgu";
            // 
            // MonitoringPeriodCloseSettingForm
            // 
            this.ClientSize = new System.Drawing.Size(492, 338);
            this.Controls.Add(this.IsActiveDbcCheckBox);
            this.Controls.Add(this.MathOperationTypeLabel);
            this.Controls.Add(this.MathOperationTypeDbcComboBoxTbl);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.itemTypeFilterDbcComboBoxTbl);
            this.Controls.Add(this.label2);
            this.Controls.Add(this.paymentSourceFilterDbcComboBoxTbl);
            this.Controls.Add(this.label3);
            this.Controls.Add(this.payListItemsFilterDbcFilterEditor);
            this.Controls.Add(this.PaymentSourceLabel);
            this.Controls.Add(this.paymentSourceDbcComboBoxTbl);
            this.Controls.Add(this.label4);
            this.Controls.Add(this.MedicalTermsDbcLinkBox);
            this.Controls.Add(this.ItemTypeLabel);
            this.Controls.Add(this.itemTypeDbcComboBoxTbl);
            this.Controls.Add(this.KosguDbcLinkBox);
            this.Name = "MonitoringPeriodCloseSettingForm";
            this.Text = "Настройка закрытия периода";
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
