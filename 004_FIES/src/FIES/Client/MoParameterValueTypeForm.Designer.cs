namespace FIES.Client
{
    [VCLib.Patterns.Client.DataEntryForm.DataForm("FIES.MO_PARAMETER_VALUE_TYPE")]
    partial class MoParameterValueTypeForm
    {
        public MoParameterValueTypeForm()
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
            this.AgeGroupVCLibLinkBox = new PriteTra.UI.VCLibLinkBox();
            this.DisplayGroupPathDbcTextBox = new PriteTra.UI.DbcTextBox();
            this.NameLabel = new System.Windows.Forms.Label();
            this.AgeGroupLabel = new System.Windows.Forms.Label();
            this.DisplayGroupPathLabel = new System.Windows.Forms.Label();
            this.label1 = new System.Windows.Forms.Label();
            this.ValueTypeDbcComboBoxTbl = new PriteTra.UI.DbcComboBoxTbl();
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
            // AgeGroupLabel
            // 
            this.AgeGroupLabel.Location = new System.Drawing.Point(12, 42);
            this.AgeGroupLabel.Name = "AgeGroupLabel";
            this.AgeGroupLabel.Size = new System.Drawing.Size(150, 17);
            this.AgeGroupLabel.Text = "Возрастная группа";
            // 
            // AgeGroupVCLibLinkBox
            // 
            this.AgeGroupVCLibLinkBox.Location = new System.Drawing.Point(170, 39);
            this.AgeGroupVCLibLinkBox.Name = "AgeGroupVCLibLinkBox";
            this.AgeGroupVCLibLinkBox.Size = new System.Drawing.Size(310, 23);
            this.AgeGroupVCLibLinkBox.TabIndex = 3;
            this.AgeGroupVCLibLinkBox.DataPath = "AgeGroup";
            // 
            // DisplayGroupPathLabel
            // 
            this.DisplayGroupPathLabel.Location = new System.Drawing.Point(12, 69);
            this.DisplayGroupPathLabel.Name = "DisplayGroupPathLabel";
            this.DisplayGroupPathLabel.Size = new System.Drawing.Size(150, 17);
            this.DisplayGroupPathLabel.Text = "Путь группы";
            // 
            // DisplayGroupPathDbcTextBox
            // 
            this.DisplayGroupPathDbcTextBox.Location = new System.Drawing.Point(170, 66);
            this.DisplayGroupPathDbcTextBox.Name = "DisplayGroupPathDbcTextBox";
            this.DisplayGroupPathDbcTextBox.Size = new System.Drawing.Size(310, 23);
            this.DisplayGroupPathDbcTextBox.TabIndex = 5;
            this.DisplayGroupPathDbcTextBox.DataPath = "DisplayGroupPath";
            // 
            // label1
            // 
            this.label1.Location = new System.Drawing.Point(12, 96);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(150, 17);
            this.label1.Text = "Тип значения";
            // 
            // ValueTypeDbcComboBoxTbl
            // 
            this.ValueTypeDbcComboBoxTbl.Location = new System.Drawing.Point(170, 93);
            this.ValueTypeDbcComboBoxTbl.Name = "ValueTypeDbcComboBoxTbl";
            this.ValueTypeDbcComboBoxTbl.Size = new System.Drawing.Size(310, 23);
            this.ValueTypeDbcComboBoxTbl.TabIndex = 7;
            this.ValueTypeDbcComboBoxTbl.DataPath = "ValueType";
            // 
            // MoParameterValueTypeForm
            // 
            this.ClientSize = new System.Drawing.Size(492, 166);
            this.Controls.Add(this.NameLabel);
            this.Controls.Add(this.NameDbcTextBox);
            this.Controls.Add(this.AgeGroupLabel);
            this.Controls.Add(this.AgeGroupVCLibLinkBox);
            this.Controls.Add(this.DisplayGroupPathLabel);
            this.Controls.Add(this.DisplayGroupPathDbcTextBox);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.ValueTypeDbcComboBoxTbl);
            this.Name = "MoParameterValueTypeForm";
            this.Text = "Тип значения параметра МО";
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
