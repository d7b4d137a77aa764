namespace FIES.Client
{
    [VCLib.Patterns.Client.DataEntryForm.DataForm("FIES.MEETING_RULE")]
    partial class MeetingRuleForm
    {
        public MeetingRuleForm()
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
            this.ConditionLabel = new System.Windows.Forms.Label();
            this.conditionFilter = new PriteTra.UIControls.Filter.FilterEditor();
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
            // ConditionLabel
            // 
            this.ConditionLabel.Location = new System.Drawing.Point(12, 42);
            this.ConditionLabel.Name = "ConditionLabel";
            this.ConditionLabel.Size = new System.Drawing.Size(150, 17);
            this.ConditionLabel.Text = "Условие";
            // 
            // conditionFilter
            // 
            this.conditionFilter.Location = new System.Drawing.Point(170, 39);
            this.conditionFilter.Name = "conditionFilter";
            this.conditionFilter.Size = new System.Drawing.Size(310, 60);
            this.conditionFilter.TabIndex = 3;
            this.conditionFilter.DataPath = "Condition";
            // 
            // MeetingRuleForm
            // 
            this.ClientSize = new System.Drawing.Size(492, 149);
            this.Controls.Add(this.NameLabel);
            this.Controls.Add(this.NameDbcTextBox);
            this.Controls.Add(this.ConditionLabel);
            this.Controls.Add(this.conditionFilter);
            this.Name = "MeetingRuleForm";
            this.Text = "Правило заседания";
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
