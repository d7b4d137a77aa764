namespace FIES.Client
{
    [VCLib.Patterns.Client.DataEntryForm.DataForm("FIES.WORKER")]
    partial class WorkerForm
    {
        public WorkerForm()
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
            this.FirstNameDbcTextBox = new PriteTra.UI.DbcTextBox();
            this.FatherNameDbcTextBox = new PriteTra.UI.DbcTextBox();
            this.FirstNameLabel = new System.Windows.Forms.Label();
            this.FatherNameLabel = new System.Windows.Forms.Label();
            this.LastNameLabel = new System.Windows.Forms.Label();
            this.LastNameDbcTextBox = new PriteTra.UI.DbcTextBox();
            this.SuspendLayout();
            // 
            // FirstNameLabel
            // 
            this.FirstNameLabel.Location = new System.Drawing.Point(12, 15);
            this.FirstNameLabel.Name = "FirstNameLabel";
            this.FirstNameLabel.Size = new System.Drawing.Size(150, 17);
            this.FirstNameLabel.Text = "Имя";
            // 
            // FirstNameDbcTextBox
            // 
            this.FirstNameDbcTextBox.Location = new System.Drawing.Point(170, 12);
            this.FirstNameDbcTextBox.Name = "FirstNameDbcTextBox";
            this.FirstNameDbcTextBox.Size = new System.Drawing.Size(310, 23);
            this.FirstNameDbcTextBox.TabIndex = 1;
            this.FirstNameDbcTextBox.DataPath = "FirstName";
            // 
            // FatherNameLabel
            // 
            this.FatherNameLabel.Location = new System.Drawing.Point(12, 42);
            this.FatherNameLabel.Name = "FatherNameLabel";
            this.FatherNameLabel.Size = new System.Drawing.Size(150, 17);
            this.FatherNameLabel.Text = "Отчество";
            // 
            // FatherNameDbcTextBox
            // 
            this.FatherNameDbcTextBox.Location = new System.Drawing.Point(170, 39);
            this.FatherNameDbcTextBox.Name = "FatherNameDbcTextBox";
            this.FatherNameDbcTextBox.Size = new System.Drawing.Size(310, 23);
            this.FatherNameDbcTextBox.TabIndex = 3;
            this.FatherNameDbcTextBox.DataPath = "FatherName";
            // 
            // LastNameLabel
            // 
            this.LastNameLabel.Location = new System.Drawing.Point(12, 69);
            this.LastNameLabel.Name = "LastNameLabel";
            this.LastNameLabel.Size = new System.Drawing.Size(150, 17);
            this.LastNameLabel.Text = "Фамилия";
            // 
            // LastNameDbcTextBox
            // 
            this.LastNameDbcTextBox.Location = new System.Drawing.Point(170, 66);
            this.LastNameDbcTextBox.Name = "LastNameDbcTextBox";
            this.LastNameDbcTextBox.Size = new System.Drawing.Size(310, 23);
            this.LastNameDbcTextBox.TabIndex = 5;
            this.LastNameDbcTextBox.DataPath = "LastName";
            // 
            // WorkerForm
            // 
            this.ClientSize = new System.Drawing.Size(492, 139);
            this.Controls.Add(this.FirstNameLabel);
            this.Controls.Add(this.FirstNameDbcTextBox);
            this.Controls.Add(this.FatherNameLabel);
            this.Controls.Add(this.FatherNameDbcTextBox);
            this.Controls.Add(this.LastNameLabel);
            this.Controls.Add(this.LastNameDbcTextBox);
            this.Name = "WorkerForm";
            this.Text = "Сотрудник";
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
