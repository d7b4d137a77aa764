namespace FIES.Client
{
    partial class AscDateForm
    {
        public AscDateForm()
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
            this.okbutton = new System.Windows.Forms.Button();
            this.cancelbutton = new System.Windows.Forms.Button();
            this.dateTimePicker1 = new System.Windows.Forms.DateTimePicker();
            this.SuspendLayout();
            // 
            // dateTimePicker1
            // 
            this.dateTimePicker1.Location = new System.Drawing.Point(12, 12);
            this.dateTimePicker1.Name = "dateTimePicker1";
            this.dateTimePicker1.Size = new System.Drawing.Size(310, 23);
            this.dateTimePicker1.TabIndex = 0;
            // 
            // okbutton
            // 
            this.okbutton.Location = new System.Drawing.Point(12, 39);
            this.okbutton.Name = "okbutton";
            this.okbutton.Size = new System.Drawing.Size(150, 23);
            this.okbutton.Text = "OK";
            this.okbutton.TabIndex = 1;
            this.okbutton.DialogResult = System.Windows.Forms.DialogResult.OK;
            // 
            // cancelbutton
            // 
            this.cancelbutton.Location = new System.Drawing.Point(168, 39);
            this.cancelbutton.Name = "cancelbutton";
            this.cancelbutton.Size = new System.Drawing.Size(150, 23);
            this.cancelbutton.Text = "Отмена";
            this.cancelbutton.TabIndex = 2;
            this.cancelbutton.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            // 
            // AscDateForm
            // 
            this.ClientSize = new System.Drawing.Size(330, 74);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Controls.Add(this.dateTimePicker1);
            this.Controls.Add(this.okbutton);
            this.Controls.Add(this.cancelbutton);
            this.AcceptButton = this.okbutton;
            this.CancelButton = this.cancelbutton;
            this.Name = "AscDateForm";
            this.Text = "Выбор даты";
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
