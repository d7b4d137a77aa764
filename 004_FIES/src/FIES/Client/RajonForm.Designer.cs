namespace FIES.Client
{
    [VCLib.Patterns.Client.DataEntryForm.DataForm("FIES.RAJON")]
    partial class RajonForm
    {
        public RajonForm()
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
            this.OKATOTextBox = new PriteTra.UI.DbcTextBox();
            this.label3 = new System.Windows.Forms.Label();
            this.label5 = new System.Windows.Forms.Label();
            this.RegionLinkBox = new PriteTra.UI.FIESLinkBox();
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
            // OKATOTextBox
            // 
            this.OKATOTextBox.Location = new System.Drawing.Point(170, 66);
            this.OKATOTextBox.Name = "OKATOTextBox";
            this.OKATOTextBox.Size = new System.Drawing.Size(310, 23);
            this.OKATOTextBox.TabIndex = 5;
            this.OKATOTextBox.DataPath = "Okato";
            // 
            // label5
            // 
            this.label5.Location = new System.Drawing.Point(12, 96);
            this.label5.Name = "label5";
            this.label5.Size = new System.Drawing.Size(150, 17);
            this.label5.Text = "Регион";
            // 
            // RegionLinkBox
            // 
            this.RegionLinkBox.Location = new System.Drawing.Point(170, 93);
            this.RegionLinkBox.Name = "RegionLinkBox";
            this.RegionLinkBox.Size = new System.Drawing.Size(310, 23);
            this.RegionLinkBox.TabIndex = 7;
            this.RegionLinkBox.DataPath = "Region";
            // 
            // RajonForm
            // 
            this.ClientSize = new System.Drawing.Size(492, 166);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.NameTextBox);
            this.Controls.Add(this.label2);
            this.Controls.Add(this.CodeTextBox);
            this.Controls.Add(this.label3);
            this.Controls.Add(this.OKATOTextBox);
            this.Controls.Add(this.label5);
            this.Controls.Add(this.RegionLinkBox);
            this.Name = "RajonForm";
            this.Text = "Район";
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
