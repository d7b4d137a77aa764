namespace FIES.Client
{
    [VCLib.Patterns.Client.DataEntryForm.DataForm("FIES.STREET")]
    partial class StreetForm
    {
        public StreetForm()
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
            this.StreetTypeTextBox = new PriteTra.UI.DbcTextBox();
            this.label3 = new System.Windows.Forms.Label();
            this.ZIPCodeTextBox = new PriteTra.UI.DbcTextBox();
            this.label4 = new System.Windows.Forms.Label();
            this.label5 = new System.Windows.Forms.Label();
            this.CityLinkBox = new PriteTra.UI.FIESLinkBox();
            this.DistrictLinkBox = new PriteTra.UI.FIESLinkBox();
            this.label6 = new System.Windows.Forms.Label();
            this.OkatoTextBox = new PriteTra.UI.DbcTextBox();
            this.label7 = new System.Windows.Forms.Label();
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
            this.label3.Text = "Тип улицы";
            // 
            // StreetTypeTextBox
            // 
            this.StreetTypeTextBox.Location = new System.Drawing.Point(170, 66);
            this.StreetTypeTextBox.Name = "StreetTypeTextBox";
            this.StreetTypeTextBox.Size = new System.Drawing.Size(310, 23);
            this.StreetTypeTextBox.TabIndex = 5;
            this.StreetTypeTextBox.DataPath = "StreetType";
            // 
            // label4
            // 
            this.label4.Location = new System.Drawing.Point(12, 96);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(150, 17);
            this.label4.Text = "Индекс";
            // 
            // ZIPCodeTextBox
            // 
            this.ZIPCodeTextBox.Location = new System.Drawing.Point(170, 93);
            this.ZIPCodeTextBox.Name = "ZIPCodeTextBox";
            this.ZIPCodeTextBox.Size = new System.Drawing.Size(310, 23);
            this.ZIPCodeTextBox.TabIndex = 7;
            this.ZIPCodeTextBox.DataPath = "ZIPCode";
            // 
            // label5
            // 
            this.label5.Location = new System.Drawing.Point(12, 123);
            this.label5.Name = "label5";
            this.label5.Size = new System.Drawing.Size(150, 17);
            this.label5.Text = "Город";
            // 
            // CityLinkBox
            // 
            this.CityLinkBox.Location = new System.Drawing.Point(170, 120);
            this.CityLinkBox.Name = "CityLinkBox";
            this.CityLinkBox.Size = new System.Drawing.Size(310, 23);
            this.CityLinkBox.TabIndex = 9;
            this.CityLinkBox.DataPath = "City";
            // 
            // label6
            // 
            this.label6.Location = new System.Drawing.Point(12, 150);
            this.label6.Name = "label6";
            this.label6.Size = new System.Drawing.Size(150, 17);
            this.label6.Text = "Округ";
            // 
            // DistrictLinkBox
            // 
            this.DistrictLinkBox.Location = new System.Drawing.Point(170, 147);
            this.DistrictLinkBox.Name = "DistrictLinkBox";
            this.DistrictLinkBox.Size = new System.Drawing.Size(310, 23);
            this.DistrictLinkBox.TabIndex = 11;
            this.DistrictLinkBox.DataPath = "District";
            // 
            // label7
            // 
            this.label7.Location = new System.Drawing.Point(12, 177);
            this.label7.Name = "label7";
            this.label7.Size = new System.Drawing.Size(150, 17);
            this.label7.Text = "ОКАТО";
            // 
            // OkatoTextBox
            // 
            this.OkatoTextBox.Location = new System.Drawing.Point(170, 174);
            this.OkatoTextBox.Name = "OkatoTextBox";
            this.OkatoTextBox.Size = new System.Drawing.Size(310, 23);
            this.OkatoTextBox.TabIndex = 13;
            this.OkatoTextBox.DataPath = "Okato";
            // 
            // StreetForm
            // 
            this.ClientSize = new System.Drawing.Size(492, 247);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.NameTextBox);
            this.Controls.Add(this.label2);
            this.Controls.Add(this.CodeTextBox);
            this.Controls.Add(this.label3);
            this.Controls.Add(this.StreetTypeTextBox);
            this.Controls.Add(this.label4);
            this.Controls.Add(this.ZIPCodeTextBox);
            this.Controls.Add(this.label5);
            this.Controls.Add(this.CityLinkBox);
            this.Controls.Add(this.label6);
            this.Controls.Add(this.DistrictLinkBox);
            this.Controls.Add(this.label7);
            this.Controls.Add(this.OkatoTextBox);
            this.Name = "StreetForm";
            this.Text = "Улица";
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
