namespace FIES.Client
{
    [VCLib.Patterns.Client.DataEntryForm.DataForm("FIES.COEFFICIENT_SUBITEM")]
    partial class CoefficientSubitemForm
    {
        public CoefficientSubitemForm()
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
            this.NameLabel = new System.Windows.Forms.Label();
            this.conditionFilter = new PriteTra.UIControls.Filter.DbcFilterEditor();
            this.label1 = new System.Windows.Forms.Label();
            this.coefNumBox1 = new PriteTra.UI.FIESNumBox();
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
            // label1
            // 
            this.label1.Location = new System.Drawing.Point(12, 42);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(150, 17);
            this.label1.Text = "Условие";
            // 
            // conditionFilter
            // 
            ((PriteTra.UIControls.Filter.DbcFilterEditor)this.conditionFilter).Location = new System.Drawing.Point(170, 39);
            ((PriteTra.UIControls.Filter.DbcFilterEditor)this.conditionFilter).Name = "conditionFilter";
            ((PriteTra.UIControls.Filter.DbcFilterEditor)this.conditionFilter).Size = new System.Drawing.Size(310, 60);
            ((PriteTra.UIControls.Filter.DbcFilterEditor)this.conditionFilter).TabIndex = 3;
            ((PriteTra.UIControls.Filter.DbcFilterEditor)this.conditionFilter).DataPath = "Condition";
            // 
            // coefNumBox1
            // 
            this.coefNumBox1.Location = new System.Drawing.Point(170, 103);
            this.coefNumBox1.Name = "coefNumBox1";
            this.coefNumBox1.Size = new System.Drawing.Size(310, 23);
            this.coefNumBox1.TabIndex = 4;
            this.coefNumBox1.DataPath = "CoefficientValue";
            // 
            // CoefficientSubitemForm
            // 
            this.ClientSize = new System.Drawing.Size(492, 176);
            this.Controls.Add(this.NameLabel);
            this.Controls.Add(this.NameDbcTextBox);
            this.Controls.Add(this.label1);
            this.Controls.Add((PriteTra.UIControls.Filter.DbcFilterEditor)this.conditionFilter);
            this.Controls.Add(this.coefNumBox1);
            this.Name = "CoefficientSubitemForm";
            this.Text = "Подпункт коэффициента";
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
