namespace FIES.Client
{
    [VCLib.Patterns.Client.DataEntryForm.DataForm("FIES.MO_DEPARTMENT")]
    partial class MoDepartmentForm
    {
        public MoDepartmentForm()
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
            this.licListView2 = new PriteTra.UI.DbcListView2();
            this.LicensesLabel = new System.Windows.Forms.Label();
            this.ProfilAddlinkLabel = new System.Windows.Forms.LinkLabel();
            this.ProfilDellinkLabel = new System.Windows.Forms.LinkLabel();
            this.Profillabel = new System.Windows.Forms.Label();
            this.ProfildbcListView2 = new PriteTra.UI.DbcListView2();
            this.uslOkAddlinkLabel = new System.Windows.Forms.LinkLabel();
            this.uslOklinkDelLabel = new System.Windows.Forms.LinkLabel();
            this.VMPlabel = new System.Windows.Forms.Label();
            this.VMPdbcListView2 = new PriteTra.UI.DbcListView2();
            this.NamedbcTextBox = new PriteTra.UI.DbcTextBox();
            this.Namelabel = new System.Windows.Forms.Label();
            this.AddressdbcTextBox = new PriteTra.UI.DbcTextBox();
            this.Addresslabel = new System.Windows.Forms.Label();
            this.DepartCodDbcTextBox = new PriteTra.UI.DbcTextBox();
            this.CodeLabel = new System.Windows.Forms.Label();
            this.linkLicenseLabelAdd = new System.Windows.Forms.LinkLabel();
            this.linkLicenseLabelDel = new System.Windows.Forms.LinkLabel();
            this.tableLayoutPanel1 = new System.Windows.Forms.TableLayoutPanel();
            this.panel1 = new System.Windows.Forms.Panel();
            this.panel2 = new System.Windows.Forms.Panel();
            this.SuspendLayout();
            // 
            // LicensesLabel
            // 
            this.LicensesLabel.Location = new System.Drawing.Point(12, 15);
            this.LicensesLabel.Name = "LicensesLabel";
            this.LicensesLabel.Size = new System.Drawing.Size(150, 17);
            this.LicensesLabel.Text = "Лицензии";
            // 
            // licListView2
            // 
            this.licListView2.Location = new System.Drawing.Point(12, 34);
            this.licListView2.Name = "licListView2";
            this.licListView2.Size = new System.Drawing.Size(468, 150);
            this.licListView2.TabIndex = 1;
            this.licListView2.DataPath = "MoLicenses";
            // 
            // ProfilAddlinkLabel
            // 
            this.ProfilAddlinkLabel.Location = new System.Drawing.Point(170, 188);
            this.ProfilAddlinkLabel.Name = "ProfilAddlinkLabel";
            this.ProfilAddlinkLabel.Size = new System.Drawing.Size(310, 23);
            this.ProfilAddlinkLabel.TabIndex = 2;
            this.ProfilAddlinkLabel.Text = "Добавить";
            // 
            // ProfilDellinkLabel
            // 
            this.ProfilDellinkLabel.Location = new System.Drawing.Point(170, 215);
            this.ProfilDellinkLabel.Name = "ProfilDellinkLabel";
            this.ProfilDellinkLabel.Size = new System.Drawing.Size(310, 23);
            this.ProfilDellinkLabel.TabIndex = 3;
            this.ProfilDellinkLabel.Text = "Удалить";
            // 
            // Profillabel
            // 
            this.Profillabel.Location = new System.Drawing.Point(12, 245);
            this.Profillabel.Name = "Profillabel";
            this.Profillabel.Size = new System.Drawing.Size(150, 17);
            this.Profillabel.Text = "Профили";
            // 
            // ProfildbcListView2
            // 
            this.ProfildbcListView2.Location = new System.Drawing.Point(12, 264);
            this.ProfildbcListView2.Name = "ProfildbcListView2";
            this.ProfildbcListView2.Size = new System.Drawing.Size(468, 150);
            this.ProfildbcListView2.TabIndex = 5;
            // 
            // uslOkAddlinkLabel
            // 
            this.uslOkAddlinkLabel.Location = new System.Drawing.Point(170, 418);
            this.uslOkAddlinkLabel.Name = "uslOkAddlinkLabel";
            this.uslOkAddlinkLabel.Size = new System.Drawing.Size(310, 23);
            this.uslOkAddlinkLabel.TabIndex = 6;
            this.uslOkAddlinkLabel.Text = "Добавить";
            // 
            // uslOklinkDelLabel
            // 
            this.uslOklinkDelLabel.Location = new System.Drawing.Point(170, 445);
            this.uslOklinkDelLabel.Name = "uslOklinkDelLabel";
            this.uslOklinkDelLabel.Size = new System.Drawing.Size(310, 23);
            this.uslOklinkDelLabel.TabIndex = 7;
            this.uslOklinkDelLabel.Text = "Удалить";
            // 
            // VMPlabel
            // 
            this.VMPlabel.Location = new System.Drawing.Point(12, 475);
            this.VMPlabel.Name = "VMPlabel";
            this.VMPlabel.Size = new System.Drawing.Size(150, 17);
            this.VMPlabel.Text = "ВМП";
            // 
            // VMPdbcListView2
            // 
            this.VMPdbcListView2.Location = new System.Drawing.Point(12, 494);
            this.VMPdbcListView2.Name = "VMPdbcListView2";
            this.VMPdbcListView2.Size = new System.Drawing.Size(468, 150);
            this.VMPdbcListView2.TabIndex = 9;
            // 
            // Namelabel
            // 
            this.Namelabel.Location = new System.Drawing.Point(12, 651);
            this.Namelabel.Name = "Namelabel";
            this.Namelabel.Size = new System.Drawing.Size(150, 17);
            this.Namelabel.Text = "Наименование";
            // 
            // NamedbcTextBox
            // 
            this.NamedbcTextBox.Location = new System.Drawing.Point(170, 648);
            this.NamedbcTextBox.Name = "NamedbcTextBox";
            this.NamedbcTextBox.Size = new System.Drawing.Size(310, 23);
            this.NamedbcTextBox.TabIndex = 11;
            this.NamedbcTextBox.DataPath = "Name";
            // 
            // Addresslabel
            // 
            this.Addresslabel.Location = new System.Drawing.Point(12, 678);
            this.Addresslabel.Name = "Addresslabel";
            this.Addresslabel.Size = new System.Drawing.Size(150, 17);
            this.Addresslabel.Text = "Адрес";
            // 
            // AddressdbcTextBox
            // 
            this.AddressdbcTextBox.Location = new System.Drawing.Point(170, 675);
            this.AddressdbcTextBox.Name = "AddressdbcTextBox";
            this.AddressdbcTextBox.Size = new System.Drawing.Size(310, 23);
            this.AddressdbcTextBox.TabIndex = 13;
            this.AddressdbcTextBox.DataPath = "Address";
            // 
            // CodeLabel
            // 
            this.CodeLabel.Location = new System.Drawing.Point(12, 705);
            this.CodeLabel.Name = "CodeLabel";
            this.CodeLabel.Size = new System.Drawing.Size(150, 17);
            this.CodeLabel.Text = "Код";
            // 
            // DepartCodDbcTextBox
            // 
            this.DepartCodDbcTextBox.Location = new System.Drawing.Point(170, 702);
            this.DepartCodDbcTextBox.Name = "DepartCodDbcTextBox";
            this.DepartCodDbcTextBox.Size = new System.Drawing.Size(310, 23);
            this.DepartCodDbcTextBox.TabIndex = 15;
            this.DepartCodDbcTextBox.DataPath = "Code";
            // 
            // linkLicenseLabelAdd
            // 
            this.linkLicenseLabelAdd.Location = new System.Drawing.Point(170, 729);
            this.linkLicenseLabelAdd.Name = "linkLicenseLabelAdd";
            this.linkLicenseLabelAdd.Size = new System.Drawing.Size(310, 23);
            this.linkLicenseLabelAdd.TabIndex = 16;
            this.linkLicenseLabelAdd.Text = "Добавить";
            // 
            // linkLicenseLabelDel
            // 
            this.linkLicenseLabelDel.Location = new System.Drawing.Point(170, 756);
            this.linkLicenseLabelDel.Name = "linkLicenseLabelDel";
            this.linkLicenseLabelDel.Size = new System.Drawing.Size(310, 23);
            this.linkLicenseLabelDel.TabIndex = 17;
            this.linkLicenseLabelDel.Text = "Удалить";
            // 
            // MoDepartmentForm
            // 
            this.ClientSize = new System.Drawing.Size(492, 829);
            this.Controls.Add(this.LicensesLabel);
            this.Controls.Add(this.licListView2);
            this.Controls.Add(this.ProfilAddlinkLabel);
            this.Controls.Add(this.ProfilDellinkLabel);
            this.Controls.Add(this.Profillabel);
            this.Controls.Add(this.ProfildbcListView2);
            this.Controls.Add(this.uslOkAddlinkLabel);
            this.Controls.Add(this.uslOklinkDelLabel);
            this.Controls.Add(this.VMPlabel);
            this.Controls.Add(this.VMPdbcListView2);
            this.Controls.Add(this.Namelabel);
            this.Controls.Add(this.NamedbcTextBox);
            this.Controls.Add(this.Addresslabel);
            this.Controls.Add(this.AddressdbcTextBox);
            this.Controls.Add(this.CodeLabel);
            this.Controls.Add(this.DepartCodDbcTextBox);
            this.Controls.Add(this.linkLicenseLabelAdd);
            this.Controls.Add(this.linkLicenseLabelDel);
            this.Name = "MoDepartmentForm";
            this.Text = "Отделение МО";
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
