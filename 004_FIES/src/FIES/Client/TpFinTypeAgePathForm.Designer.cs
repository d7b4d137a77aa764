namespace FIES.Client
{
    [VCLib.Patterns.Client.DataEntryForm.DataForm("FIES.TP_FIN_TYPE_AGE_PATH")]
    partial class TpFinTypeAgePathForm
    {
        public TpFinTypeAgePathForm()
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
            this.typeDbcComboBoxTbl = new PriteTra.UI.DbcComboBoxTbl();
            this.CoefficientTypeLabel = new System.Windows.Forms.Label();
            this.conditionFilter = new PriteTra.UI.FIESForms.PersiveFilterControl();
            this.SuspendLayout();
            // 
            // CoefficientTypeLabel
            // 
            this.CoefficientTypeLabel.Location = new System.Drawing.Point(12, 15);
            this.CoefficientTypeLabel.Name = "CoefficientTypeLabel";
            this.CoefficientTypeLabel.Size = new System.Drawing.Size(150, 17);
            this.CoefficientTypeLabel.Text = "Место значения";
            // 
            // typeDbcComboBoxTbl
            // 
            this.typeDbcComboBoxTbl.Location = new System.Drawing.Point(170, 12);
            this.typeDbcComboBoxTbl.Name = "typeDbcComboBoxTbl";
            this.typeDbcComboBoxTbl.Size = new System.Drawing.Size(310, 23);
            this.typeDbcComboBoxTbl.TabIndex = 1;
            this.typeDbcComboBoxTbl.DataPath = "SetValuePlace";
            // 
            // conditionFilter
            // 
            this.conditionFilter.Location = new System.Drawing.Point(170, 39);
            this.conditionFilter.Name = "conditionFilter";
            this.conditionFilter.Size = new System.Drawing.Size(310, 60);
            this.conditionFilter.TabIndex = 2;
            this.conditionFilter.DataPath = "Lexem";
            // 
            // TpFinTypeAgePathForm
            // 
            this.ClientSize = new System.Drawing.Size(492, 149);
            this.Controls.Add(this.CoefficientTypeLabel);
            this.Controls.Add(this.typeDbcComboBoxTbl);
            this.Controls.Add(this.conditionFilter);
            this.Name = "TpFinTypeAgePathForm";
            this.Text = "Возрастной путь типа финансирования";
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
