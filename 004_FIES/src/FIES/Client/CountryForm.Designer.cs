namespace FIES.Client
{
    [VCLib.Patterns.Client.DataEntryForm.DataForm("FIES.COUNTRY")]
    partial class CountryForm
    {
        public CountryForm()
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
            this.label1 = new System.Windows.Forms.Label();
            this.NameTextBox = new PriteTra.UI.DbcTextBox();
            this.CodeTextBox = new PriteTra.UI.DbcTextBox();
            this.label2 = new System.Windows.Forms.Label();
            this.OkatoTextBox = new PriteTra.UI.DbcTextBox();
            this.label3 = new System.Windows.Forms.Label();
            this.SuspendLayout();
            // 
            // label1
            // 
            this.label1.Location = new System.Drawing.Point(12, 15);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(150, 17);
            this.label1.Text = "Наименование";
            // 
            // NameTextBox
            // 
            this.NameTextBox.Location = new System.Drawing.Point(170, 12);
            this.NameTextBox.Name = "NameTextBox";
            this.NameTextBox.Size = new System.Drawing.Size(310, 23);
            this.NameTextBox.TabIndex = 1;
            this.NameTextBox.DataPath = "Name";
            // 
            // label2
            // 
            this.label2.Location = new System.Drawing.Point(12, 42);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(150, 17);
            this.label2.Text = "Код";
            // 
            // CodeTextBox
            // 
            this.CodeTextBox.Location = new System.Drawing.Point(170, 39);
            this.CodeTextBox.Name = "CodeTextBox";
            this.CodeTextBox.Size = new System.Drawing.Size(310, 23);
            this.CodeTextBox.TabIndex = 3;
            this.CodeTextBox.DataPath = "Code";
            // 
            // label3
            // 
            this.label3.Location = new System.Drawing.Point(12, 69);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(150, 17);
            this.label3.Text = "ОКАТО";
            // 
            // OkatoTextBox
            // 
            this.OkatoTextBox.Location = new System.Drawing.Point(170, 66);
            this.OkatoTextBox.Name = "OkatoTextBox";
            this.OkatoTextBox.Size = new System.Drawing.Size(310, 23);
            this.OkatoTextBox.TabIndex = 5;
            this.OkatoTextBox.DataPath = "Okato";
            // 
            // CountryForm
            // 
            this.ClientSize = new System.Drawing.Size(492, 139);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.NameTextBox);
            this.Controls.Add(this.label2);
            this.Controls.Add(this.CodeTextBox);
            this.Controls.Add(this.label3);
            this.Controls.Add(this.OkatoTextBox);
            this.Name = "CountryForm";
            this.Text = "Страна";
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
