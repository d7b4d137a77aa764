namespace FIES.Client
{
    [VCLib.Patterns.Client.DataEntryForm.DataForm("FIES.COEFFICIENT_TYPE")]
    partial class CoefficientTypeForm
    {
        public CoefficientTypeForm()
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
            this.label1 = new System.Windows.Forms.Label();
            this.CodeNumBox1 = new PriteTra.UI.FIESNumBox();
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
            this.label1.Text = "Код";
            // 
            // CodeNumBox1
            // 
            this.CodeNumBox1.Location = new System.Drawing.Point(170, 39);
            this.CodeNumBox1.Name = "CodeNumBox1";
            this.CodeNumBox1.Size = new System.Drawing.Size(310, 23);
            this.CodeNumBox1.TabIndex = 3;
            this.CodeNumBox1.DataPath = "Code";
            // 
            // CoefficientTypeForm
            // 
            this.ClientSize = new System.Drawing.Size(492, 112);
            this.Controls.Add(this.NameLabel);
            this.Controls.Add(this.NameDbcTextBox);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.CodeNumBox1);
            this.Name = "CoefficientTypeForm";
            this.Text = "Тип коэффициента";
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
