namespace FIES.Client
{
    partial class GetDateForm
    {
        public GetDateForm()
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
            this.ChangeMonthCalendar = new System.Windows.Forms.MonthCalendar();
            this.ChangeLabel = new System.Windows.Forms.Label();
            this.CancelBtn = new System.Windows.Forms.Button();
            this.SuspendLayout();
            // 
            // ChangeLabel
            // 
            this.ChangeLabel.Location = new System.Drawing.Point(12, 12);
            this.ChangeLabel.Name = "ChangeLabel";
            this.ChangeLabel.Size = new System.Drawing.Size(300, 17);
            this.ChangeLabel.Text = "Выберите дату";
            // 
            // ChangeMonthCalendar
            // 
            this.ChangeMonthCalendar.Location = new System.Drawing.Point(12, 34);
            this.ChangeMonthCalendar.MaxSelectionCount = 1;
            this.ChangeMonthCalendar.Name = "ChangeMonthCalendar";
            this.ChangeMonthCalendar.TabIndex = 1;
            // 
            // OkButton
            // 
            this.OkButton.Location = new System.Drawing.Point(12, 205);
            this.OkButton.Name = "OkButton";
            this.OkButton.Size = new System.Drawing.Size(150, 23);
            this.OkButton.Text = "OK";
            this.OkButton.TabIndex = 2;
            this.OkButton.DialogResult = System.Windows.Forms.DialogResult.OK;
            // 
            // CancelBtn
            // 
            this.CancelBtn.Location = new System.Drawing.Point(168, 205);
            this.CancelBtn.Name = "CancelBtn";
            this.CancelBtn.Size = new System.Drawing.Size(150, 23);
            this.CancelBtn.Text = "Отмена";
            this.CancelBtn.TabIndex = 3;
            this.CancelBtn.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            // 
            // GetDateForm
            // 
            this.ClientSize = new System.Drawing.Size(330, 240);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Controls.Add(this.ChangeLabel);
            this.Controls.Add(this.ChangeMonthCalendar);
            this.Controls.Add(this.OkButton);
            this.Controls.Add(this.CancelBtn);
            this.AcceptButton = this.OkButton;
            this.CancelButton = this.CancelBtn;
            this.Name = "GetDateForm";
            this.Text = "Выбор даты";
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
