namespace FIES.Client
{
    [VCLib.Patterns.Client.DataEntryForm.DataForm("FIES.REGION")]
    partial class RegionForm
    {
        public RegionForm()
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
            this.TypeTextBox = new PriteTra.UI.DbcTextBox();
            this.label4 = new System.Windows.Forms.Label();
            this.label5 = new System.Windows.Forms.Label();
            this.CountryLinkBox = new PriteTra.UI.FIESLinkBox();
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
            // label4
            // 
            this.label4.Location = new System.Drawing.Point(12, 96);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(150, 17);
            this.label4.Text = "Тип";
            // 
            // TypeTextBox
            // 
            this.TypeTextBox.Location = new System.Drawing.Point(170, 93);
            this.TypeTextBox.Name = "TypeTextBox";
            this.TypeTextBox.Size = new System.Drawing.Size(310, 23);
            this.TypeTextBox.TabIndex = 7;
            this.TypeTextBox.DataPath = "RegionType";
            // 
            // label5
            // 
            this.label5.Location = new System.Drawing.Point(12, 123);
            this.label5.Name = "label5";
            this.label5.Size = new System.Drawing.Size(150, 17);
            this.label5.Text = "Страна";
            // 
            // CountryLinkBox
            // 
            this.CountryLinkBox.Location = new System.Drawing.Point(170, 120);
            this.CountryLinkBox.Name = "CountryLinkBox";
            this.CountryLinkBox.Size = new System.Drawing.Size(310, 23);
            this.CountryLinkBox.TabIndex = 9;
            this.CountryLinkBox.DataPath = "Country";
            // 
            // RegionForm
            // 
            this.ClientSize = new System.Drawing.Size(492, 193);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.NameTextBox);
            this.Controls.Add(this.label2);
            this.Controls.Add(this.CodeTextBox);
            this.Controls.Add(this.label3);
            this.Controls.Add(this.OkatoTextBox);
            this.Controls.Add(this.label4);
            this.Controls.Add(this.TypeTextBox);
            this.Controls.Add(this.label5);
            this.Controls.Add(this.CountryLinkBox);
            this.Name = "RegionForm";
            this.Text = "Регион";
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
