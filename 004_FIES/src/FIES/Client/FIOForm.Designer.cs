namespace FIES.Client
{
    partial class FIOForm
    {
        public FIOForm()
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
            this.OkButton = new System.Windows.Forms.Button();
            this.label1 = new System.Windows.Forms.Label();
            this.LastNameTextBox = new System.Windows.Forms.TextBox();
            this.label2 = new System.Windows.Forms.Label();
            this.FirstNameTextBox = new System.Windows.Forms.TextBox();
            this.label3 = new System.Windows.Forms.Label();
            this.FatherNameTextBox = new System.Windows.Forms.TextBox();
            this.CancelBtn = new System.Windows.Forms.Button();
            this.SuspendLayout();
            // 
            // label1
            // 
            this.label1.Location = new System.Drawing.Point(12, 15);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(150, 17);
            this.label1.Text = "Фамилия";
            // 
            // LastNameTextBox
            // 
            this.LastNameTextBox.Location = new System.Drawing.Point(170, 12);
            this.LastNameTextBox.Name = "LastNameTextBox";
            this.LastNameTextBox.Size = new System.Drawing.Size(310, 23);
            this.LastNameTextBox.TabIndex = 1;
            // 
            // label2
            // 
            this.label2.Location = new System.Drawing.Point(12, 42);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(150, 17);
            this.label2.Text = "Имя";
            // 
            // FirstNameTextBox
            // 
            this.FirstNameTextBox.Location = new System.Drawing.Point(170, 39);
            this.FirstNameTextBox.Name = "FirstNameTextBox";
            this.FirstNameTextBox.Size = new System.Drawing.Size(310, 23);
            this.FirstNameTextBox.TabIndex = 3;
            // 
            // label3
            // 
            this.label3.Location = new System.Drawing.Point(12, 69);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(150, 17);
            this.label3.Text = "Отчество";
            // 
            // FatherNameTextBox
            // 
            this.FatherNameTextBox.Location = new System.Drawing.Point(170, 66);
            this.FatherNameTextBox.Name = "FatherNameTextBox";
            this.FatherNameTextBox.Size = new System.Drawing.Size(310, 23);
            this.FatherNameTextBox.TabIndex = 5;
            // 
            // OkButton
            // 
            this.OkButton.Location = new System.Drawing.Point(12, 93);
            this.OkButton.Name = "OkButton";
            this.OkButton.Size = new System.Drawing.Size(150, 23);
            this.OkButton.Text = "OK";
            this.OkButton.TabIndex = 6;
            this.OkButton.DialogResult = System.Windows.Forms.DialogResult.OK;
            // 
            // CancelBtn
            // 
            this.CancelBtn.Location = new System.Drawing.Point(168, 93);
            this.CancelBtn.Name = "CancelBtn";
            this.CancelBtn.Size = new System.Drawing.Size(150, 23);
            this.CancelBtn.Text = "Отмена";
            this.CancelBtn.TabIndex = 7;
            this.CancelBtn.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            // 
            // FIOForm
            // 
            this.ClientSize = new System.Drawing.Size(492, 128);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Controls.Add(this.label1);
            this.Controls.Add(this.LastNameTextBox);
            this.Controls.Add(this.label2);
            this.Controls.Add(this.FirstNameTextBox);
            this.Controls.Add(this.label3);
            this.Controls.Add(this.FatherNameTextBox);
            this.Controls.Add(this.OkButton);
            this.Controls.Add(this.CancelBtn);
            this.AcceptButton = this.OkButton;
            this.CancelButton = this.CancelBtn;
            this.Name = "FIOForm";
            this.Text = "Фамилия, имя, отчество";
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
