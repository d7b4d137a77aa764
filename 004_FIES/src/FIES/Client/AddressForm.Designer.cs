namespace FIES.Client
{
    [VCLib.Patterns.Client.DataEntryForm.DataForm("FIES.ADDRESS")]
    partial class AddressForm
    {
        public AddressForm()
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
            this.rajonLinkBox = new PriteTra.UI.LinkBox();
            this.regionLinkBox = new PriteTra.UI.LinkBox();
            this.countryLinkBox = new PriteTra.UI.LinkBox();
            this.label33 = new System.Windows.Forms.Label();
            this.label7 = new System.Windows.Forms.Label();
            this.label32 = new System.Windows.Forms.Label();
            this.label8 = new System.Windows.Forms.Label();
            this.label31 = new System.Windows.Forms.Label();
            this.label9 = new System.Windows.Forms.Label();
            this.label10 = new System.Windows.Forms.Label();
            this.BlockTextBox = new PriteTra.UI.DbcTextBox();
            this.HouseTextBox = new PriteTra.UI.DbcTextBox();
            this.StreetLinkBox = new PriteTra.UI.FIESStreetLinkBox();
            this.CityLinkBox = new PriteTra.UI.FIESLinkBox();
            this.tableLayoutPanel1 = new System.Windows.Forms.TableLayoutPanel();
            this.panel1 = new System.Windows.Forms.Panel();
            this.panel2 = new System.Windows.Forms.Panel();
            this.FlatTextBox = new PriteTra.UI.DbcTextBox();
            this.label1 = new System.Windows.Forms.Label();
            this.SuspendLayout();
            // 
            // label33
            // 
            this.label33.Location = new System.Drawing.Point(12, 15);
            this.label33.Name = "label33";
            this.label33.Size = new System.Drawing.Size(150, 17);
            this.label33.Text = "Район";
            // 
            // rajonLinkBox
            // 
            this.rajonLinkBox.Location = new System.Drawing.Point(170, 12);
            this.rajonLinkBox.Name = "rajonLinkBox";
            this.rajonLinkBox.Size = new System.Drawing.Size(310, 23);
            this.rajonLinkBox.TabIndex = 1;
            this.rajonLinkBox.DataPath = "City.Rajon";
            // 
            // label7
            // 
            this.label7.Location = new System.Drawing.Point(12, 42);
            this.label7.Name = "label7";
            this.label7.Size = new System.Drawing.Size(150, 17);
            this.label7.Text = "Регион";
            // 
            // regionLinkBox
            // 
            this.regionLinkBox.Location = new System.Drawing.Point(170, 39);
            this.regionLinkBox.Name = "regionLinkBox";
            this.regionLinkBox.Size = new System.Drawing.Size(310, 23);
            this.regionLinkBox.TabIndex = 3;
            this.regionLinkBox.DataPath = "City.Region";
            // 
            // label32
            // 
            this.label32.Location = new System.Drawing.Point(12, 69);
            this.label32.Name = "label32";
            this.label32.Size = new System.Drawing.Size(150, 17);
            this.label32.Text = "Страна";
            // 
            // countryLinkBox
            // 
            this.countryLinkBox.Location = new System.Drawing.Point(170, 66);
            this.countryLinkBox.Name = "countryLinkBox";
            this.countryLinkBox.Size = new System.Drawing.Size(310, 23);
            this.countryLinkBox.TabIndex = 5;
            this.countryLinkBox.DataPath = "City.Country";
            // 
            // label8
            // 
            this.label8.Location = new System.Drawing.Point(12, 96);
            this.label8.Name = "label8";
            this.label8.Size = new System.Drawing.Size(150, 17);
            this.label8.Text = "Корпус";
            // 
            // BlockTextBox
            // 
            this.BlockTextBox.Location = new System.Drawing.Point(170, 93);
            this.BlockTextBox.Name = "BlockTextBox";
            this.BlockTextBox.Size = new System.Drawing.Size(310, 23);
            this.BlockTextBox.TabIndex = 7;
            this.BlockTextBox.DataPath = "Block";
            // 
            // label31
            // 
            this.label31.Location = new System.Drawing.Point(12, 123);
            this.label31.Name = "label31";
            this.label31.Size = new System.Drawing.Size(150, 17);
            this.label31.Text = "Дом";
            // 
            // HouseTextBox
            // 
            this.HouseTextBox.Location = new System.Drawing.Point(170, 120);
            this.HouseTextBox.Name = "HouseTextBox";
            this.HouseTextBox.Size = new System.Drawing.Size(310, 23);
            this.HouseTextBox.TabIndex = 9;
            this.HouseTextBox.DataPath = "House";
            // 
            // label9
            // 
            this.label9.Location = new System.Drawing.Point(12, 150);
            this.label9.Name = "label9";
            this.label9.Size = new System.Drawing.Size(150, 17);
            this.label9.Text = "Улица";
            // 
            // StreetLinkBox
            // 
            this.StreetLinkBox.Location = new System.Drawing.Point(170, 147);
            this.StreetLinkBox.Name = "StreetLinkBox";
            this.StreetLinkBox.Size = new System.Drawing.Size(310, 23);
            this.StreetLinkBox.TabIndex = 11;
            this.StreetLinkBox.DataPath = "Street";
            // 
            // label10
            // 
            this.label10.Location = new System.Drawing.Point(12, 177);
            this.label10.Name = "label10";
            this.label10.Size = new System.Drawing.Size(150, 17);
            this.label10.Text = "Город";
            // 
            // CityLinkBox
            // 
            this.CityLinkBox.Location = new System.Drawing.Point(170, 174);
            this.CityLinkBox.Name = "CityLinkBox";
            this.CityLinkBox.Size = new System.Drawing.Size(310, 23);
            this.CityLinkBox.TabIndex = 13;
            this.CityLinkBox.DataPath = "City";
            // 
            // label1
            // 
            this.label1.Location = new System.Drawing.Point(12, 204);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(150, 17);
            this.label1.Text = "Квартира";
            // 
            // FlatTextBox
            // 
            this.FlatTextBox.Location = new System.Drawing.Point(170, 201);
            this.FlatTextBox.Name = "FlatTextBox";
            this.FlatTextBox.Size = new System.Drawing.Size(310, 23);
            this.FlatTextBox.TabIndex = 15;
            this.FlatTextBox.DataPath = "Flat";
            // 
            // AddressForm
            // 
            this.ClientSize = new System.Drawing.Size(492, 274);
            this.Controls.Add(this.label33);
            this.Controls.Add(this.rajonLinkBox);
            this.Controls.Add(this.label7);
            this.Controls.Add(this.regionLinkBox);
            this.Controls.Add(this.label32);
            this.Controls.Add(this.countryLinkBox);
            this.Controls.Add(this.label8);
            this.Controls.Add(this.BlockTextBox);
            this.Controls.Add(this.label31);
            this.Controls.Add(this.HouseTextBox);
            this.Controls.Add(this.label9);
            this.Controls.Add(this.StreetLinkBox);
            this.Controls.Add(this.label10);
            this.Controls.Add(this.CityLinkBox);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.FlatTextBox);
            this.Name = "AddressForm";
            this.Text = "Адрес";
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
