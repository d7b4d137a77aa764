namespace FIES.Client
{
    partial class MoDepartmentWithoutLicensesForm
    {
        public MoDepartmentWithoutLicensesForm()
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
            this.LicensesLabel = new System.Windows.Forms.Label();
            this.NamedbcTextBox = new PriteTra.UI.DbcTextBox();
            this.Namelabel = new System.Windows.Forms.Label();
            this.DepartCodDbcTextBox = new PriteTra.UI.DbcTextBox();
            this.CodeLabel = new System.Windows.Forms.Label();
            this.linkLicenseLabelAdd = new System.Windows.Forms.LinkLabel();
            this.linkLicenseLabelDel = new System.Windows.Forms.LinkLabel();
            this.adressesPathsListView = new PriteTra.UIControls.GridListControl.VCLibListView();
            this.columnHeader19 = new System.Windows.Forms.ColumnHeader();
            this.moLinkBox = new PriteTra.UI.FIESLinkBox();
            this.label5 = new System.Windows.Forms.Label();
            this.shortName_dbcTextBox = new PriteTra.UI.DbcTextBox();
            this.label1 = new System.Windows.Forms.Label();
            this.fam_dbcTextBox = new PriteTra.UI.DbcTextBox();
            this.label2 = new System.Windows.Forms.Label();
            this.im_dbcTextBox = new PriteTra.UI.DbcTextBox();
            this.label3 = new System.Windows.Forms.Label();
            this.ot_dbcTextBox = new PriteTra.UI.DbcTextBox();
            this.label4 = new System.Windows.Forms.Label();
            this.phone_dbcTextBox = new PriteTra.UI.DbcTextBox();
            this.label6 = new System.Windows.Forms.Label();
            this.editDateBox3 = new PriteTra.UI.FIESDateBox3();
            this.D_BEGINLabel = new System.Windows.Forms.Label();
            this.FundingAmountLabel = new System.Windows.Forms.Label();
            this.populationFIESNumBox = new PriteTra.UI.FIESNumBox();
            this.ORGLabel = new System.Windows.Forms.Label();
            this.deptypeDbcComboBoxTbl = new PriteTra.UI.DbcComboBoxTbl();
            this.SuspendLayout();
            // 
            // Namelabel
            // 
            this.Namelabel.Location = new System.Drawing.Point(12, 15);
            this.Namelabel.Name = "Namelabel";
            this.Namelabel.Size = new System.Drawing.Size(150, 17);
            this.Namelabel.Text = "Наименование";
            // 
            // NamedbcTextBox
            // 
            this.NamedbcTextBox.Location = new System.Drawing.Point(170, 12);
            this.NamedbcTextBox.Name = "NamedbcTextBox";
            this.NamedbcTextBox.Size = new System.Drawing.Size(310, 23);
            this.NamedbcTextBox.TabIndex = 1;
            this.NamedbcTextBox.DataPath = "Name";
            // 
            // LicensesLabel
            // 
            this.LicensesLabel.Location = new System.Drawing.Point(12, 42);
            this.LicensesLabel.Name = "LicensesLabel";
            this.LicensesLabel.Size = new System.Drawing.Size(150, 17);
            this.LicensesLabel.Text = "Код";
            // 
            // DepartCodDbcTextBox
            // 
            this.DepartCodDbcTextBox.Location = new System.Drawing.Point(170, 39);
            this.DepartCodDbcTextBox.Name = "DepartCodDbcTextBox";
            this.DepartCodDbcTextBox.Size = new System.Drawing.Size(310, 23);
            this.DepartCodDbcTextBox.TabIndex = 3;
            this.DepartCodDbcTextBox.DataPath = "Code";
            // 
            // linkLicenseLabelAdd
            // 
            this.linkLicenseLabelAdd.Location = new System.Drawing.Point(170, 66);
            this.linkLicenseLabelAdd.Name = "linkLicenseLabelAdd";
            this.linkLicenseLabelAdd.Size = new System.Drawing.Size(310, 23);
            this.linkLicenseLabelAdd.TabIndex = 4;
            this.linkLicenseLabelAdd.Text = "Добавить";
            // 
            // linkLicenseLabelDel
            // 
            this.linkLicenseLabelDel.Location = new System.Drawing.Point(170, 93);
            this.linkLicenseLabelDel.Name = "linkLicenseLabelDel";
            this.linkLicenseLabelDel.Size = new System.Drawing.Size(310, 23);
            this.linkLicenseLabelDel.TabIndex = 5;
            this.linkLicenseLabelDel.Text = "Удалить";
            // 
            // CodeLabel
            // 
            this.CodeLabel.Location = new System.Drawing.Point(12, 123);
            this.CodeLabel.Name = "CodeLabel";
            this.CodeLabel.Size = new System.Drawing.Size(150, 17);
            this.CodeLabel.Text = "Адреса";
            // 
            // columnHeader19
            // 
            this.columnHeader19.Width = 440;
            this.columnHeader19.Tag = "MoDepartment";
            this.columnHeader19.Text = "Отделение МО";
            // 
            // adressesPathsListView
            // 
            this.adressesPathsListView.Location = new System.Drawing.Point(12, 142);
            this.adressesPathsListView.Name = "adressesPathsListView";
            this.adressesPathsListView.Size = new System.Drawing.Size(468, 150);
            this.adressesPathsListView.TabIndex = 7;
            this.adressesPathsListView.DataPath = "MoDepartmentAddresss";
            this.adressesPathsListView.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {this.columnHeader19});
            // 
            // label5
            // 
            this.label5.Location = new System.Drawing.Point(12, 299);
            this.label5.Name = "label5";
            this.label5.Size = new System.Drawing.Size(150, 17);
            this.label5.Text = "МО";
            // 
            // moLinkBox
            // 
            this.moLinkBox.Location = new System.Drawing.Point(170, 296);
            this.moLinkBox.Name = "moLinkBox";
            this.moLinkBox.Size = new System.Drawing.Size(310, 23);
            this.moLinkBox.TabIndex = 9;
            this.moLinkBox.DataPath = "Mo";
            // 
            // label1
            // 
            this.label1.Location = new System.Drawing.Point(12, 326);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(150, 17);
            this.label1.Text = "Краткое наименование";
            // 
            // shortName_dbcTextBox
            // 
            this.shortName_dbcTextBox.Location = new System.Drawing.Point(170, 323);
            this.shortName_dbcTextBox.Name = "shortName_dbcTextBox";
            this.shortName_dbcTextBox.Size = new System.Drawing.Size(310, 23);
            this.shortName_dbcTextBox.TabIndex = 11;
            this.shortName_dbcTextBox.DataPath = "ShortName";
            // 
            // label2
            // 
            this.label2.Location = new System.Drawing.Point(12, 353);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(150, 17);
            this.label2.Text = "Фамилия руководителя";
            // 
            // fam_dbcTextBox
            // 
            this.fam_dbcTextBox.Location = new System.Drawing.Point(170, 350);
            this.fam_dbcTextBox.Name = "fam_dbcTextBox";
            this.fam_dbcTextBox.Size = new System.Drawing.Size(310, 23);
            this.fam_dbcTextBox.TabIndex = 13;
            this.fam_dbcTextBox.DataPath = "Fam_ruk_sp";
            // 
            // label3
            // 
            this.label3.Location = new System.Drawing.Point(12, 380);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(150, 17);
            this.label3.Text = "Имя руководителя";
            // 
            // im_dbcTextBox
            // 
            this.im_dbcTextBox.Location = new System.Drawing.Point(170, 377);
            this.im_dbcTextBox.Name = "im_dbcTextBox";
            this.im_dbcTextBox.Size = new System.Drawing.Size(310, 23);
            this.im_dbcTextBox.TabIndex = 15;
            this.im_dbcTextBox.DataPath = "Im_ruk_sp";
            // 
            // label4
            // 
            this.label4.Location = new System.Drawing.Point(12, 407);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(150, 17);
            this.label4.Text = "Отчество руководителя";
            // 
            // ot_dbcTextBox
            // 
            this.ot_dbcTextBox.Location = new System.Drawing.Point(170, 404);
            this.ot_dbcTextBox.Name = "ot_dbcTextBox";
            this.ot_dbcTextBox.Size = new System.Drawing.Size(310, 23);
            this.ot_dbcTextBox.TabIndex = 17;
            this.ot_dbcTextBox.DataPath = "Ot_ruk_sp";
            // 
            // label6
            // 
            this.label6.Location = new System.Drawing.Point(12, 434);
            this.label6.Name = "label6";
            this.label6.Size = new System.Drawing.Size(150, 17);
            this.label6.Text = "Телефон";
            // 
            // phone_dbcTextBox
            // 
            this.phone_dbcTextBox.Location = new System.Drawing.Point(170, 431);
            this.phone_dbcTextBox.Name = "phone_dbcTextBox";
            this.phone_dbcTextBox.Size = new System.Drawing.Size(310, 23);
            this.phone_dbcTextBox.TabIndex = 19;
            this.phone_dbcTextBox.DataPath = "Phone_sp";
            // 
            // D_BEGINLabel
            // 
            this.D_BEGINLabel.Location = new System.Drawing.Point(12, 461);
            this.D_BEGINLabel.Name = "D_BEGINLabel";
            this.D_BEGINLabel.Size = new System.Drawing.Size(150, 17);
            this.D_BEGINLabel.Text = "Изменить";
            // 
            // editDateBox3
            // 
            this.editDateBox3.Location = new System.Drawing.Point(170, 458);
            this.editDateBox3.Name = "editDateBox3";
            this.editDateBox3.Size = new System.Drawing.Size(310, 23);
            this.editDateBox3.TabIndex = 21;
            // 
            // FundingAmountLabel
            // 
            this.FundingAmountLabel.Location = new System.Drawing.Point(12, 488);
            this.FundingAmountLabel.Name = "FundingAmountLabel";
            this.FundingAmountLabel.Size = new System.Drawing.Size(150, 17);
            this.FundingAmountLabel.Text = "Численность";
            // 
            // populationFIESNumBox
            // 
            this.populationFIESNumBox.Location = new System.Drawing.Point(170, 485);
            this.populationFIESNumBox.Name = "populationFIESNumBox";
            this.populationFIESNumBox.Size = new System.Drawing.Size(310, 23);
            this.populationFIESNumBox.TabIndex = 23;
            this.populationFIESNumBox.DataPath = "PeopleCount";
            // 
            // ORGLabel
            // 
            this.ORGLabel.Location = new System.Drawing.Point(12, 515);
            this.ORGLabel.Name = "ORGLabel";
            this.ORGLabel.Size = new System.Drawing.Size(150, 17);
            this.ORGLabel.Text = "Тип отделения";
            // 
            // deptypeDbcComboBoxTbl
            // 
            this.deptypeDbcComboBoxTbl.Location = new System.Drawing.Point(170, 512);
            this.deptypeDbcComboBoxTbl.Name = "deptypeDbcComboBoxTbl";
            this.deptypeDbcComboBoxTbl.Size = new System.Drawing.Size(310, 23);
            this.deptypeDbcComboBoxTbl.TabIndex = 25;
            this.deptypeDbcComboBoxTbl.DataPath = "DepartmentType";
            // 
            // MoDepartmentWithoutLicensesForm
            // 
            this.ClientSize = new System.Drawing.Size(492, 585);
            this.Controls.Add(this.Namelabel);
            this.Controls.Add(this.NamedbcTextBox);
            this.Controls.Add(this.LicensesLabel);
            this.Controls.Add(this.DepartCodDbcTextBox);
            this.Controls.Add(this.linkLicenseLabelAdd);
            this.Controls.Add(this.linkLicenseLabelDel);
            this.Controls.Add(this.CodeLabel);
            this.Controls.Add(this.adressesPathsListView);
            this.Controls.Add(this.label5);
            this.Controls.Add(this.moLinkBox);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.shortName_dbcTextBox);
            this.Controls.Add(this.label2);
            this.Controls.Add(this.fam_dbcTextBox);
            this.Controls.Add(this.label3);
            this.Controls.Add(this.im_dbcTextBox);
            this.Controls.Add(this.label4);
            this.Controls.Add(this.ot_dbcTextBox);
            this.Controls.Add(this.label6);
            this.Controls.Add(this.phone_dbcTextBox);
            this.Controls.Add(this.D_BEGINLabel);
            this.Controls.Add(this.editDateBox3);
            this.Controls.Add(this.FundingAmountLabel);
            this.Controls.Add(this.populationFIESNumBox);
            this.Controls.Add(this.ORGLabel);
            this.Controls.Add(this.deptypeDbcComboBoxTbl);
            this.Name = "MoDepartmentWithoutLicensesForm";
            this.Text = "Отделение МО";
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
