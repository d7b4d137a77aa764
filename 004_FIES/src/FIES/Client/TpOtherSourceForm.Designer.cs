namespace FIES.Client
{
    [VCLib.Patterns.Client.DataEntryForm.DataForm("FIES.TP_OTHER_SOURCE")]
    partial class TpOtherSourceForm
    {
        public TpOtherSourceForm()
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
            this.SourceSumLabel = new System.Windows.Forms.Label();
            this.SourceSumFIESNumBox = new PriteTra.UI.FIESNumBox();
            this.label1 = new System.Windows.Forms.Label();
            this.volumefiesNumBox = new PriteTra.UI.FIESNumBox();
            this.DescrLabel = new System.Windows.Forms.Label();
            this.DescrDbcTextBox = new PriteTra.UI.DbcTextBox();
            this.TpCostItemLabel = new System.Windows.Forms.Label();
            this.TpCostItemVCLibLinkBox = new PriteTra.UI.VCLibLinkBox();
            this.TpOtherTypeLabel = new System.Windows.Forms.Label();
            this.TpOtherTypeDbcComboBoxTbl = new PriteTra.UI.DbcComboBoxTbl();
            this.IsMBTDbcCheckBox = new PriteTra.UI.DbcCheckBox();
            this.allcheckBox = new System.Windows.Forms.CheckBox();
            this.SuspendLayout();
            // 
            // SourceSumLabel
            // 
            this.SourceSumLabel.Location = new System.Drawing.Point(12, 15);
            this.SourceSumLabel.Name = "SourceSumLabel";
            this.SourceSumLabel.Size = new System.Drawing.Size(150, 17);
            this.SourceSumLabel.Text = "Сумма";
            // 
            // SourceSumFIESNumBox
            // 
            this.SourceSumFIESNumBox.Location = new System.Drawing.Point(170, 12);
            this.SourceSumFIESNumBox.Name = "SourceSumFIESNumBox";
            this.SourceSumFIESNumBox.Size = new System.Drawing.Size(310, 23);
            this.SourceSumFIESNumBox.TabIndex = 1;
            this.SourceSumFIESNumBox.DataPath = "SourceSum";
            // 
            // label1
            // 
            this.label1.Location = new System.Drawing.Point(12, 42);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(150, 17);
            this.label1.Text = "Объём";
            // 
            // volumefiesNumBox
            // 
            this.volumefiesNumBox.Location = new System.Drawing.Point(170, 39);
            this.volumefiesNumBox.Name = "volumefiesNumBox";
            this.volumefiesNumBox.Size = new System.Drawing.Size(310, 23);
            this.volumefiesNumBox.TabIndex = 3;
            this.volumefiesNumBox.DataPath = "Volume";
            // 
            // DescrLabel
            // 
            this.DescrLabel.Location = new System.Drawing.Point(12, 69);
            this.DescrLabel.Name = "DescrLabel";
            this.DescrLabel.Size = new System.Drawing.Size(150, 17);
            this.DescrLabel.Text = "Описание";
            // 
            // DescrDbcTextBox
            // 
            this.DescrDbcTextBox.Location = new System.Drawing.Point(170, 66);
            this.DescrDbcTextBox.Name = "DescrDbcTextBox";
            this.DescrDbcTextBox.Size = new System.Drawing.Size(310, 23);
            this.DescrDbcTextBox.TabIndex = 5;
            this.DescrDbcTextBox.DataPath = "Descr";
            // 
            // TpCostItemLabel
            // 
            this.TpCostItemLabel.Location = new System.Drawing.Point(12, 96);
            this.TpCostItemLabel.Name = "TpCostItemLabel";
            this.TpCostItemLabel.Size = new System.Drawing.Size(150, 17);
            this.TpCostItemLabel.Text = "Статья расходов";
            // 
            // TpCostItemVCLibLinkBox
            // 
            this.TpCostItemVCLibLinkBox.Location = new System.Drawing.Point(170, 93);
            this.TpCostItemVCLibLinkBox.Name = "TpCostItemVCLibLinkBox";
            this.TpCostItemVCLibLinkBox.Size = new System.Drawing.Size(310, 23);
            this.TpCostItemVCLibLinkBox.TabIndex = 7;
            this.TpCostItemVCLibLinkBox.DataPath = "TpCostItem";
            // 
            // TpOtherTypeLabel
            // 
            this.TpOtherTypeLabel.Location = new System.Drawing.Point(12, 123);
            this.TpOtherTypeLabel.Name = "TpOtherTypeLabel";
            this.TpOtherTypeLabel.Size = new System.Drawing.Size(150, 17);
            this.TpOtherTypeLabel.Text = "Вид источника";
            // 
            // TpOtherTypeDbcComboBoxTbl
            // 
            this.TpOtherTypeDbcComboBoxTbl.Location = new System.Drawing.Point(170, 120);
            this.TpOtherTypeDbcComboBoxTbl.Name = "TpOtherTypeDbcComboBoxTbl";
            this.TpOtherTypeDbcComboBoxTbl.Size = new System.Drawing.Size(310, 23);
            this.TpOtherTypeDbcComboBoxTbl.TabIndex = 9;
            this.TpOtherTypeDbcComboBoxTbl.DataPath = "TpOtherType";
            // 
            // IsMBTDbcCheckBox
            // 
            this.IsMBTDbcCheckBox.Location = new System.Drawing.Point(170, 147);
            this.IsMBTDbcCheckBox.Name = "IsMBTDbcCheckBox";
            this.IsMBTDbcCheckBox.Size = new System.Drawing.Size(310, 20);
            this.IsMBTDbcCheckBox.TabIndex = 10;
            this.IsMBTDbcCheckBox.Text = "Межбюджетный трансферт";
            this.IsMBTDbcCheckBox.DataPath = "IsMBT";
            // 
            // allcheckBox
            // 
            this.allcheckBox.Location = new System.Drawing.Point(170, 171);
            this.allcheckBox.Name = "allcheckBox";
            this.allcheckBox.Size = new System.Drawing.Size(310, 20);
            this.allcheckBox.TabIndex = 11;
            this.allcheckBox.Text = "Для всех";
            // 
            // TpOtherSourceForm
            // 
            this.ClientSize = new System.Drawing.Size(492, 241);
            this.Controls.Add(this.SourceSumLabel);
            this.Controls.Add(this.SourceSumFIESNumBox);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.volumefiesNumBox);
            this.Controls.Add(this.DescrLabel);
            this.Controls.Add(this.DescrDbcTextBox);
            this.Controls.Add(this.TpCostItemLabel);
            this.Controls.Add(this.TpCostItemVCLibLinkBox);
            this.Controls.Add(this.TpOtherTypeLabel);
            this.Controls.Add(this.TpOtherTypeDbcComboBoxTbl);
            this.Controls.Add(this.IsMBTDbcCheckBox);
            this.Controls.Add(this.allcheckBox);
            this.Name = "TpOtherSourceForm";
            this.Text = "Прочий источник";
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
