namespace FIES.Client
{
    [VCLib.Patterns.Client.DataEntryForm.DataForm("FIES.COEFFICIENT_LEXEM")]
    partial class CoefficientLexemForm
    {
        public CoefficientLexemForm()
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
            this.CodeDbcTextBox = new PriteTra.UI.DbcTextBox();
            this.NameLabel = new System.Windows.Forms.Label();
            this.CodeLabel = new System.Windows.Forms.Label();
            this.conditionFilter = new PriteTra.UIControls.Filter.DbcFilterEditor();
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
            // CodeLabel
            // 
            this.CodeLabel.Location = new System.Drawing.Point(12, 42);
            this.CodeLabel.Name = "CodeLabel";
            this.CodeLabel.Size = new System.Drawing.Size(150, 17);
            this.CodeLabel.Text = "Код";
            // 
            // CodeDbcTextBox
            // 
            this.CodeDbcTextBox.Location = new System.Drawing.Point(170, 39);
            this.CodeDbcTextBox.Name = "CodeDbcTextBox";
            this.CodeDbcTextBox.Size = new System.Drawing.Size(310, 23);
            this.CodeDbcTextBox.TabIndex = 3;
            this.CodeDbcTextBox.DataPath = "Code";
            // 
            // conditionFilter
            // 
            ((PriteTra.UIControls.Filter.DbcFilterEditor)this.conditionFilter).Location = new System.Drawing.Point(170, 66);
            ((PriteTra.UIControls.Filter.DbcFilterEditor)this.conditionFilter).Name = "conditionFilter";
            ((PriteTra.UIControls.Filter.DbcFilterEditor)this.conditionFilter).Size = new System.Drawing.Size(310, 60);
            ((PriteTra.UIControls.Filter.DbcFilterEditor)this.conditionFilter).TabIndex = 4;
            ((PriteTra.UIControls.Filter.DbcFilterEditor)this.conditionFilter).DataPath = "Condition";
            // 
            // CoefficientLexemForm
            // 
            this.ClientSize = new System.Drawing.Size(492, 176);
            this.Controls.Add(this.NameLabel);
            this.Controls.Add(this.NameDbcTextBox);
            this.Controls.Add(this.CodeLabel);
            this.Controls.Add(this.CodeDbcTextBox);
            this.Controls.Add((PriteTra.UIControls.Filter.DbcFilterEditor)this.conditionFilter);
            this.Name = "CoefficientLexemForm";
            this.Text = "Условие коэффициента";
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
