namespace FIES.Client
{
    [VCLib.Patterns.Client.DataEntryForm.DataForm("FIES.AGE_GROUP")]
    partial class AgeGroupForm
    {
        public AgeGroupForm()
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
            this.aliasdbcTextBox = new PriteTra.UI.DbcTextBox();
            this.label1 = new System.Windows.Forms.Label();
            this.PriorityLabel = new System.Windows.Forms.Label();
            this.PriorityFIESNumBox = new PriteTra.UI.FIESNumBox();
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
            this.label1.Text = "Псевдоним";
            // 
            // aliasdbcTextBox
            // 
            this.aliasdbcTextBox.Location = new System.Drawing.Point(170, 39);
            this.aliasdbcTextBox.Name = "aliasdbcTextBox";
            this.aliasdbcTextBox.Size = new System.Drawing.Size(310, 23);
            this.aliasdbcTextBox.TabIndex = 3;
            this.aliasdbcTextBox.DataPath = "Alias";
            // 
            // PriorityLabel
            // 
            this.PriorityLabel.Location = new System.Drawing.Point(12, 69);
            this.PriorityLabel.Name = "PriorityLabel";
            this.PriorityLabel.Size = new System.Drawing.Size(150, 17);
            this.PriorityLabel.Text = "Порядок";
            // 
            // PriorityFIESNumBox
            // 
            this.PriorityFIESNumBox.Location = new System.Drawing.Point(170, 66);
            this.PriorityFIESNumBox.Name = "PriorityFIESNumBox";
            this.PriorityFIESNumBox.Size = new System.Drawing.Size(310, 23);
            this.PriorityFIESNumBox.TabIndex = 5;
            this.PriorityFIESNumBox.DataPath = "Position";
            // 
            // AgeGroupForm
            // 
            this.ClientSize = new System.Drawing.Size(492, 139);
            this.Controls.Add(this.NameLabel);
            this.Controls.Add(this.NameDbcTextBox);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.aliasdbcTextBox);
            this.Controls.Add(this.PriorityLabel);
            this.Controls.Add(this.PriorityFIESNumBox);
            this.Name = "AgeGroupForm";
            this.Text = "Возрастная группа";
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
