namespace FIES.Client
{
    [VCLib.Patterns.Client.DataEntryForm.DataForm("FIES.SUBPROGRAMM")]
    partial class SubprogrammForm
    {
        public SubprogrammForm()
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
            this.PriorityFIESNumBox = new PriteTra.UI.FIESNumBox();
            this.NameLabel = new System.Windows.Forms.Label();
            this.PriorityLabel = new System.Windows.Forms.Label();
            this.ConditionLabel = new System.Windows.Forms.Label();
            this.conditionFilter = new PriteTra.UI.FIESForms.PersiveFilterControl();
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
            // PriorityLabel
            // 
            this.PriorityLabel.Location = new System.Drawing.Point(12, 42);
            this.PriorityLabel.Name = "PriorityLabel";
            this.PriorityLabel.Size = new System.Drawing.Size(150, 17);
            this.PriorityLabel.Text = "Приоритет";
            // 
            // PriorityFIESNumBox
            // 
            this.PriorityFIESNumBox.Location = new System.Drawing.Point(170, 39);
            this.PriorityFIESNumBox.Name = "PriorityFIESNumBox";
            this.PriorityFIESNumBox.Size = new System.Drawing.Size(310, 23);
            this.PriorityFIESNumBox.TabIndex = 3;
            this.PriorityFIESNumBox.DataPath = "Priority";
            // 
            // ConditionLabel
            // 
            this.ConditionLabel.Location = new System.Drawing.Point(12, 69);
            this.ConditionLabel.Name = "ConditionLabel";
            this.ConditionLabel.Size = new System.Drawing.Size(150, 17);
            this.ConditionLabel.Text = "Условие";
            // 
            // conditionFilter
            // 
            this.conditionFilter.Location = new System.Drawing.Point(170, 66);
            this.conditionFilter.Name = "conditionFilter";
            this.conditionFilter.Size = new System.Drawing.Size(310, 60);
            this.conditionFilter.TabIndex = 5;
            this.conditionFilter.DataPath = "Condition";
            // 
            // SubprogrammForm
            // 
            this.ClientSize = new System.Drawing.Size(492, 176);
            this.Controls.Add(this.NameLabel);
            this.Controls.Add(this.NameDbcTextBox);
            this.Controls.Add(this.PriorityLabel);
            this.Controls.Add(this.PriorityFIESNumBox);
            this.Controls.Add(this.ConditionLabel);
            this.Controls.Add(this.conditionFilter);
            this.Name = "SubprogrammForm";
            this.Text = "Подпрограмма";
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
