namespace FIES.Client
{
    [VCLib.Patterns.Client.DataEntryForm.DataForm("FIES.PARAMETER_GROUP")]
    partial class ParameterGroupForm
    {
        public ParameterGroupForm()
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
            this.ParametrOrderFIESNumBox = new PriteTra.UI.FIESNumBox();
            this.NameLabel = new System.Windows.Forms.Label();
            this.ParametrOrderLabel = new System.Windows.Forms.Label();
            this.aliasTextBox = new PriteTra.UI.DbcTextBox();
            this.label5 = new System.Windows.Forms.Label();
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
            // ParametrOrderLabel
            // 
            this.ParametrOrderLabel.Location = new System.Drawing.Point(12, 42);
            this.ParametrOrderLabel.Name = "ParametrOrderLabel";
            this.ParametrOrderLabel.Size = new System.Drawing.Size(150, 17);
            this.ParametrOrderLabel.Text = "Порядок";
            // 
            // ParametrOrderFIESNumBox
            // 
            this.ParametrOrderFIESNumBox.Location = new System.Drawing.Point(170, 39);
            this.ParametrOrderFIESNumBox.Name = "ParametrOrderFIESNumBox";
            this.ParametrOrderFIESNumBox.Size = new System.Drawing.Size(310, 23);
            this.ParametrOrderFIESNumBox.TabIndex = 3;
            this.ParametrOrderFIESNumBox.DataPath = "ParametrOrder";
            // 
            // label5
            // 
            this.label5.Location = new System.Drawing.Point(12, 69);
            this.label5.Name = "label5";
            this.label5.Size = new System.Drawing.Size(150, 17);
            this.label5.Text = "Псевдоним группы";
            // 
            // aliasTextBox
            // 
            this.aliasTextBox.Location = new System.Drawing.Point(170, 66);
            this.aliasTextBox.Name = "aliasTextBox";
            this.aliasTextBox.Size = new System.Drawing.Size(310, 23);
            this.aliasTextBox.TabIndex = 5;
            this.aliasTextBox.DataPath = "GroupAlias";
            // 
            // ParameterGroupForm
            // 
            this.ClientSize = new System.Drawing.Size(492, 139);
            this.Controls.Add(this.NameLabel);
            this.Controls.Add(this.NameDbcTextBox);
            this.Controls.Add(this.ParametrOrderLabel);
            this.Controls.Add(this.ParametrOrderFIESNumBox);
            this.Controls.Add(this.label5);
            this.Controls.Add(this.aliasTextBox);
            this.Name = "ParameterGroupForm";
            this.Text = "Группа параметров";
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
