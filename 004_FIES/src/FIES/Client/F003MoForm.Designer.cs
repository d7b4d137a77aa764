namespace FIES.Client
{
    [VCLib.Patterns.Client.DataEntryForm.DataForm("FIES.MO")]
    partial class F003MoForm
    {
        public F003MoForm()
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
            this.AddTabPage = new System.Windows.Forms.TabPage();
            this.isUseSigndbcCheckBox = new PriteTra.UI.DbcCheckBox();
            this.fondHolderdbcCheckBox = new PriteTra.UI.DbcCheckBox();
            this.MoNumberdbcTextBox = new PriteTra.UI.DbcTextBox();
            this.label8 = new System.Windows.Forms.Label();
            this.label3 = new System.Windows.Forms.Label();
            this.rajonLinkBox = new PriteTra.UI.FIESLinkBox();
            this.IsActiveCheckBox = new PriteTra.UI.DbcCheckBox();
            this.MainTabPage = new System.Windows.Forms.TabPage();
            this.MOTypeiesLinkBox = new PriteTra.UI.FIESLinkBox();
            this.label6 = new System.Windows.Forms.Label();
            this.MCodDbcTextBox = new PriteTra.UI.DbcTextBox();
            this.TF_OKATODbcTextBox = new PriteTra.UI.DbcTextBox();
            this.NAM_MOPDbcTextBox = new PriteTra.UI.DbcTextBox();
            this.NAME_EDbcTextBox = new PriteTra.UI.DbcTextBox();
            this.NAM_MOKDbcTextBox = new PriteTra.UI.DbcTextBox();
            this.INNDbcTextBox = new PriteTra.UI.DbcTextBox();
            this.OGRNDbcTextBox = new PriteTra.UI.DbcTextBox();
            this.WWWDbcTextBox = new PriteTra.UI.DbcTextBox();
            this.KPPDbcTextBox = new PriteTra.UI.DbcTextBox();
            this.INDEX_JDbcTextBox = new PriteTra.UI.DbcTextBox();
            this.E_MAILDbcTextBox = new PriteTra.UI.DbcTextBox();
            this.ADDR_JDbcTextBox = new PriteTra.UI.DbcTextBox();
            this.FAXDbcTextBox = new PriteTra.UI.DbcTextBox();
            this.PHONEDbcTextBox = new PriteTra.UI.DbcTextBox();
            this.OT_RUKDbcTextBox = new PriteTra.UI.DbcTextBox();
            this.IM_RUKDbcTextBox = new PriteTra.UI.DbcTextBox();
            this.FAM_RUKDbcTextBox = new PriteTra.UI.DbcTextBox();
            this.label5 = new System.Windows.Forms.Label();
            this.TF_OKATOLabel = new System.Windows.Forms.Label();
            this.D_EDITIESDateBox3 = new PriteTra.UI.FIESDateBox3();
            this.D_EDITLabel = new System.Windows.Forms.Label();
            this.NAM_MOPLabel = new System.Windows.Forms.Label();
            this.DUVEDIESDateBox3 = new PriteTra.UI.FIESDateBox3();
            this.DUVEDLabel = new System.Windows.Forms.Label();
            this.NAM_MOKLabel = new System.Windows.Forms.Label();
            this.NAME_ELabel = new System.Windows.Forms.Label();
            this.INNLabel = new System.Windows.Forms.Label();
            this.D_ENDIESDateBox3 = new PriteTra.UI.FIESDateBox3();
            this.D_ENDLabel = new System.Windows.Forms.Label();
            this.OGRNLabel = new System.Windows.Forms.Label();
            this.D_BEGINIESDateBox3 = new PriteTra.UI.FIESDateBox3();
            this.D_BEGINLabel = new System.Windows.Forms.Label();
            this.KPPLabel = new System.Windows.Forms.Label();
            this.WWWLabel = new System.Windows.Forms.Label();
            this.INDEX_JLabel = new System.Windows.Forms.Label();
            this.ADDR_JLabel = new System.Windows.Forms.Label();
            this.E_MAILLabel = new System.Windows.Forms.Label();
            this.OKOPFLabel = new System.Windows.Forms.Label();
            this.OKOPFIESLinkBox = new PriteTra.UI.FIESLinkBox();
            this.FAXLabel = new System.Windows.Forms.Label();
            this.VEDPRILabel = new System.Windows.Forms.Label();
            this.VEDPRIIESLinkBox = new PriteTra.UI.FIESLinkBox();
            this.PHONELabel = new System.Windows.Forms.Label();
            this.ORGLabel = new System.Windows.Forms.Label();
            this.ORGDbcComboBoxTbl = new PriteTra.UI.DbcComboBoxTbl();
            this.OT_RUKLabel = new System.Windows.Forms.Label();
            this.FAM_RUKLabel = new System.Windows.Forms.Label();
            this.IM_RUKLabel = new System.Windows.Forms.Label();
            this.tabControl1 = new System.Windows.Forms.TabControl();
            this.LicenseTabPage = new System.Windows.Forms.TabPage();
            this.licenceAddLL = new System.Windows.Forms.LinkLabel();
            this.licenceDelLL = new System.Windows.Forms.LinkLabel();
            this.licencesListView = new FIES.Client.DbcListView2();
            this.label2 = new System.Windows.Forms.Label();
            this.coefAddLinkLabel = new System.Windows.Forms.LinkLabel();
            this.coefDelLinkLabel = new System.Windows.Forms.LinkLabel();
            this.coefListView = new FIES.Client.DbcListView2();
            this.label4 = new System.Windows.Forms.Label();
            this.SettingsTabPage = new System.Windows.Forms.TabPage();
            this.FreeFormTextBox = new PriteTra.UI.DbcTextBox();
            this.label9 = new System.Windows.Forms.Label();
            this.label7 = new System.Windows.Forms.Label();
            this.moOwnershipTypeChkBox = new PriteTra.UI.DbcComboBoxTbl();
            this.label1 = new System.Windows.Forms.Label();
            this.LevelDateTimePicker = new System.Windows.Forms.DateTimePicker();
            this.MoTypeDbcListView2 = new FIES.Client.DbcListView2();
            this.infoTabPage = new System.Windows.Forms.TabPage();
            this.label10 = new System.Windows.Forms.Label();
            this.paymentAccountsdbcListView = new FIES.Client.DbcListView2();
            this.addAccountlinkLabel = new System.Windows.Forms.LinkLabel();
            this.delAccountlinkLabel = new System.Windows.Forms.LinkLabel();
            this.departmentsPage = new System.Windows.Forms.TabPage();
            this.departmentsPathsListView = new FIES.Client.DbcListView2();
            this.columnHeader1 = new System.Windows.Forms.ColumnHeader();
            this.columnHeader19 = new System.Windows.Forms.ColumnHeader();
            this.linkLicenseLabelAdd = new System.Windows.Forms.LinkLabel();
            this.linkLicenseLabelDel = new System.Windows.Forms.LinkLabel();
            this.addGrouplinkLabel = new System.Windows.Forms.LinkLabel();
            this.delGrouplinkLabel = new System.Windows.Forms.LinkLabel();
            this.smoCoefGroupsdbcListView = new FIES.Client.DbcListView2();
            this.label11 = new System.Windows.Forms.Label();
            this.tabPage1 = new System.Windows.Forms.TabPage();
            this.BranchesDbcListView2 = new FIES.Client.DbcListView2();
            this.panel3 = new System.Windows.Forms.Panel();
            this.AddBranchLinkLabel = new System.Windows.Forms.LinkLabel();
            this.DeleteBranchLinkLabel = new System.Windows.Forms.LinkLabel();
            this.dbcListViewFiles = new FIES.Client.DbcListView2();
            this.label12 = new System.Windows.Forms.Label();
            this.linkLabelAddFile = new System.Windows.Forms.LinkLabel();
            this.linkLabelRemoveFile = new System.Windows.Forms.LinkLabel();
            this.createButton = new System.Windows.Forms.Button();
            this.SuspendLayout();
            // 
            // isUseSigndbcCheckBox
            // 
            this.isUseSigndbcCheckBox.Location = new System.Drawing.Point(170, 12);
            this.isUseSigndbcCheckBox.Name = "isUseSigndbcCheckBox";
            this.isUseSigndbcCheckBox.Size = new System.Drawing.Size(310, 23);
            this.isUseSigndbcCheckBox.TabIndex = 0;
            this.isUseSigndbcCheckBox.Text = "Использует ЭЦП";
            this.isUseSigndbcCheckBox.DataPath = "IsUsingDigitalSignature";
            // 
            // fondHolderdbcCheckBox
            // 
            this.fondHolderdbcCheckBox.Location = new System.Drawing.Point(170, 39);
            this.fondHolderdbcCheckBox.Name = "fondHolderdbcCheckBox";
            this.fondHolderdbcCheckBox.Size = new System.Drawing.Size(310, 23);
            this.fondHolderdbcCheckBox.TabIndex = 1;
            this.fondHolderdbcCheckBox.Text = "Фондодержатель";
            this.fondHolderdbcCheckBox.DataPath = "IsFondHolder";
            // 
            // label8
            // 
            this.label8.Location = new System.Drawing.Point(12, 69);
            this.label8.Name = "label8";
            this.label8.Size = new System.Drawing.Size(150, 17);
            this.label8.Text = "Номер МО";
            // 
            // MoNumberdbcTextBox
            // 
            this.MoNumberdbcTextBox.Location = new System.Drawing.Point(170, 66);
            this.MoNumberdbcTextBox.Name = "MoNumberdbcTextBox";
            this.MoNumberdbcTextBox.Size = new System.Drawing.Size(310, 23);
            this.MoNumberdbcTextBox.TabIndex = 3;
            this.MoNumberdbcTextBox.DataPath = "MO_NUMBER";
            // 
            // label3
            // 
            this.label3.Location = new System.Drawing.Point(12, 96);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(150, 17);
            this.label3.Text = "Район";
            // 
            // rajonLinkBox
            // 
            this.rajonLinkBox.Location = new System.Drawing.Point(170, 93);
            this.rajonLinkBox.Name = "rajonLinkBox";
            this.rajonLinkBox.Size = new System.Drawing.Size(310, 23);
            this.rajonLinkBox.TabIndex = 5;
            this.rajonLinkBox.DataPath = "Rajonrt";
            // 
            // IsActiveCheckBox
            // 
            this.IsActiveCheckBox.Location = new System.Drawing.Point(170, 120);
            this.IsActiveCheckBox.Name = "IsActiveCheckBox";
            this.IsActiveCheckBox.Size = new System.Drawing.Size(310, 23);
            this.IsActiveCheckBox.TabIndex = 6;
            this.IsActiveCheckBox.Text = "Действует";
            this.IsActiveCheckBox.DataPath = "IsActive";
            // 
            // label6
            // 
            this.label6.Location = new System.Drawing.Point(12, 150);
            this.label6.Name = "label6";
            this.label6.Size = new System.Drawing.Size(150, 17);
            this.label6.Text = "Тип МО";
            // 
            // MOTypeiesLinkBox
            // 
            this.MOTypeiesLinkBox.Location = new System.Drawing.Point(170, 147);
            this.MOTypeiesLinkBox.Name = "MOTypeiesLinkBox";
            this.MOTypeiesLinkBox.Size = new System.Drawing.Size(310, 23);
            this.MOTypeiesLinkBox.TabIndex = 8;
            this.MOTypeiesLinkBox.DataPath = "MoType";
            // 
            // label5
            // 
            this.label5.Location = new System.Drawing.Point(12, 177);
            this.label5.Name = "label5";
            this.label5.Size = new System.Drawing.Size(150, 17);
            this.label5.Text = "Код МО";
            // 
            // MCodDbcTextBox
            // 
            this.MCodDbcTextBox.Location = new System.Drawing.Point(170, 174);
            this.MCodDbcTextBox.Name = "MCodDbcTextBox";
            this.MCodDbcTextBox.Size = new System.Drawing.Size(310, 23);
            this.MCodDbcTextBox.TabIndex = 10;
            this.MCodDbcTextBox.DataPath = "MCOD";
            // 
            // TF_OKATOLabel
            // 
            this.TF_OKATOLabel.Location = new System.Drawing.Point(12, 204);
            this.TF_OKATOLabel.Name = "TF_OKATOLabel";
            this.TF_OKATOLabel.Size = new System.Drawing.Size(150, 17);
            this.TF_OKATOLabel.Text = "ОКАТО ТФОМС";
            // 
            // TF_OKATODbcTextBox
            // 
            this.TF_OKATODbcTextBox.Location = new System.Drawing.Point(170, 201);
            this.TF_OKATODbcTextBox.Name = "TF_OKATODbcTextBox";
            this.TF_OKATODbcTextBox.Size = new System.Drawing.Size(310, 23);
            this.TF_OKATODbcTextBox.TabIndex = 12;
            this.TF_OKATODbcTextBox.DataPath = "TF_OKATO";
            // 
            // NAM_MOPLabel
            // 
            this.NAM_MOPLabel.Location = new System.Drawing.Point(12, 231);
            this.NAM_MOPLabel.Name = "NAM_MOPLabel";
            this.NAM_MOPLabel.Size = new System.Drawing.Size(150, 17);
            this.NAM_MOPLabel.Text = "Полное наименование";
            // 
            // NAM_MOPDbcTextBox
            // 
            this.NAM_MOPDbcTextBox.Location = new System.Drawing.Point(170, 228);
            this.NAM_MOPDbcTextBox.Name = "NAM_MOPDbcTextBox";
            this.NAM_MOPDbcTextBox.Size = new System.Drawing.Size(310, 23);
            this.NAM_MOPDbcTextBox.TabIndex = 14;
            this.NAM_MOPDbcTextBox.DataPath = "NAM_MOP";
            // 
            // NAME_ELabel
            // 
            this.NAME_ELabel.Location = new System.Drawing.Point(12, 258);
            this.NAME_ELabel.Name = "NAME_ELabel";
            this.NAME_ELabel.Size = new System.Drawing.Size(150, 17);
            this.NAME_ELabel.Text = "Наименование (англ.)";
            // 
            // NAME_EDbcTextBox
            // 
            this.NAME_EDbcTextBox.Location = new System.Drawing.Point(170, 255);
            this.NAME_EDbcTextBox.Name = "NAME_EDbcTextBox";
            this.NAME_EDbcTextBox.Size = new System.Drawing.Size(310, 23);
            this.NAME_EDbcTextBox.TabIndex = 16;
            this.NAME_EDbcTextBox.DataPath = "NAME_E";
            // 
            // NAM_MOKLabel
            // 
            this.NAM_MOKLabel.Location = new System.Drawing.Point(12, 285);
            this.NAM_MOKLabel.Name = "NAM_MOKLabel";
            this.NAM_MOKLabel.Size = new System.Drawing.Size(150, 17);
            this.NAM_MOKLabel.Text = "Краткое наименование";
            // 
            // NAM_MOKDbcTextBox
            // 
            this.NAM_MOKDbcTextBox.Location = new System.Drawing.Point(170, 282);
            this.NAM_MOKDbcTextBox.Name = "NAM_MOKDbcTextBox";
            this.NAM_MOKDbcTextBox.Size = new System.Drawing.Size(310, 23);
            this.NAM_MOKDbcTextBox.TabIndex = 18;
            this.NAM_MOKDbcTextBox.DataPath = "NAM_MOK";
            // 
            // INNLabel
            // 
            this.INNLabel.Location = new System.Drawing.Point(12, 312);
            this.INNLabel.Name = "INNLabel";
            this.INNLabel.Size = new System.Drawing.Size(150, 17);
            this.INNLabel.Text = "ИНН";
            // 
            // INNDbcTextBox
            // 
            this.INNDbcTextBox.Location = new System.Drawing.Point(170, 309);
            this.INNDbcTextBox.Name = "INNDbcTextBox";
            this.INNDbcTextBox.Size = new System.Drawing.Size(310, 23);
            this.INNDbcTextBox.TabIndex = 20;
            this.INNDbcTextBox.DataPath = "INN";
            // 
            // OGRNLabel
            // 
            this.OGRNLabel.Location = new System.Drawing.Point(12, 339);
            this.OGRNLabel.Name = "OGRNLabel";
            this.OGRNLabel.Size = new System.Drawing.Size(150, 17);
            this.OGRNLabel.Text = "ОГРН";
            // 
            // OGRNDbcTextBox
            // 
            this.OGRNDbcTextBox.Location = new System.Drawing.Point(170, 336);
            this.OGRNDbcTextBox.Name = "OGRNDbcTextBox";
            this.OGRNDbcTextBox.Size = new System.Drawing.Size(310, 23);
            this.OGRNDbcTextBox.TabIndex = 22;
            this.OGRNDbcTextBox.DataPath = "OGRN";
            // 
            // WWWLabel
            // 
            this.WWWLabel.Location = new System.Drawing.Point(12, 366);
            this.WWWLabel.Name = "WWWLabel";
            this.WWWLabel.Size = new System.Drawing.Size(150, 17);
            this.WWWLabel.Text = "Сайт";
            // 
            // WWWDbcTextBox
            // 
            this.WWWDbcTextBox.Location = new System.Drawing.Point(170, 363);
            this.WWWDbcTextBox.Name = "WWWDbcTextBox";
            this.WWWDbcTextBox.Size = new System.Drawing.Size(310, 23);
            this.WWWDbcTextBox.TabIndex = 24;
            this.WWWDbcTextBox.DataPath = "WWW";
            // 
            // KPPLabel
            // 
            this.KPPLabel.Location = new System.Drawing.Point(12, 393);
            this.KPPLabel.Name = "KPPLabel";
            this.KPPLabel.Size = new System.Drawing.Size(150, 17);
            this.KPPLabel.Text = "КПП";
            // 
            // KPPDbcTextBox
            // 
            this.KPPDbcTextBox.Location = new System.Drawing.Point(170, 390);
            this.KPPDbcTextBox.Name = "KPPDbcTextBox";
            this.KPPDbcTextBox.Size = new System.Drawing.Size(310, 23);
            this.KPPDbcTextBox.TabIndex = 26;
            this.KPPDbcTextBox.DataPath = "KPP";
            // 
            // INDEX_JLabel
            // 
            this.INDEX_JLabel.Location = new System.Drawing.Point(12, 420);
            this.INDEX_JLabel.Name = "INDEX_JLabel";
            this.INDEX_JLabel.Size = new System.Drawing.Size(150, 17);
            this.INDEX_JLabel.Text = "Индекс (юр.)";
            // 
            // INDEX_JDbcTextBox
            // 
            this.INDEX_JDbcTextBox.Location = new System.Drawing.Point(170, 417);
            this.INDEX_JDbcTextBox.Name = "INDEX_JDbcTextBox";
            this.INDEX_JDbcTextBox.Size = new System.Drawing.Size(310, 23);
            this.INDEX_JDbcTextBox.TabIndex = 28;
            this.INDEX_JDbcTextBox.DataPath = "INDEX_J";
            // 
            // E_MAILLabel
            // 
            this.E_MAILLabel.Location = new System.Drawing.Point(12, 447);
            this.E_MAILLabel.Name = "E_MAILLabel";
            this.E_MAILLabel.Size = new System.Drawing.Size(150, 17);
            this.E_MAILLabel.Text = "E-mail";
            // 
            // E_MAILDbcTextBox
            // 
            this.E_MAILDbcTextBox.Location = new System.Drawing.Point(170, 444);
            this.E_MAILDbcTextBox.Name = "E_MAILDbcTextBox";
            this.E_MAILDbcTextBox.Size = new System.Drawing.Size(310, 23);
            this.E_MAILDbcTextBox.TabIndex = 30;
            this.E_MAILDbcTextBox.DataPath = "E_MAIL";
            // 
            // ADDR_JLabel
            // 
            this.ADDR_JLabel.Location = new System.Drawing.Point(12, 474);
            this.ADDR_JLabel.Name = "ADDR_JLabel";
            this.ADDR_JLabel.Size = new System.Drawing.Size(150, 17);
            this.ADDR_JLabel.Text = "Юридический адрес";
            // 
            // ADDR_JDbcTextBox
            // 
            this.ADDR_JDbcTextBox.Location = new System.Drawing.Point(170, 471);
            this.ADDR_JDbcTextBox.Name = "ADDR_JDbcTextBox";
            this.ADDR_JDbcTextBox.Size = new System.Drawing.Size(310, 23);
            this.ADDR_JDbcTextBox.TabIndex = 32;
            this.ADDR_JDbcTextBox.DataPath = "ADDR_J";
            // 
            // FAXLabel
            // 
            this.FAXLabel.Location = new System.Drawing.Point(12, 501);
            this.FAXLabel.Name = "FAXLabel";
            this.FAXLabel.Size = new System.Drawing.Size(150, 17);
            this.FAXLabel.Text = "Факс";
            // 
            // FAXDbcTextBox
            // 
            this.FAXDbcTextBox.Location = new System.Drawing.Point(170, 498);
            this.FAXDbcTextBox.Name = "FAXDbcTextBox";
            this.FAXDbcTextBox.Size = new System.Drawing.Size(310, 23);
            this.FAXDbcTextBox.TabIndex = 34;
            this.FAXDbcTextBox.DataPath = "FAX";
            // 
            // PHONELabel
            // 
            this.PHONELabel.Location = new System.Drawing.Point(12, 528);
            this.PHONELabel.Name = "PHONELabel";
            this.PHONELabel.Size = new System.Drawing.Size(150, 17);
            this.PHONELabel.Text = "Телефон";
            // 
            // PHONEDbcTextBox
            // 
            this.PHONEDbcTextBox.Location = new System.Drawing.Point(170, 525);
            this.PHONEDbcTextBox.Name = "PHONEDbcTextBox";
            this.PHONEDbcTextBox.Size = new System.Drawing.Size(310, 23);
            this.PHONEDbcTextBox.TabIndex = 36;
            this.PHONEDbcTextBox.DataPath = "PHONE";
            // 
            // OT_RUKLabel
            // 
            this.OT_RUKLabel.Location = new System.Drawing.Point(12, 555);
            this.OT_RUKLabel.Name = "OT_RUKLabel";
            this.OT_RUKLabel.Size = new System.Drawing.Size(150, 17);
            this.OT_RUKLabel.Text = "Отчество руководителя";
            // 
            // OT_RUKDbcTextBox
            // 
            this.OT_RUKDbcTextBox.Location = new System.Drawing.Point(170, 552);
            this.OT_RUKDbcTextBox.Name = "OT_RUKDbcTextBox";
            this.OT_RUKDbcTextBox.Size = new System.Drawing.Size(310, 23);
            this.OT_RUKDbcTextBox.TabIndex = 38;
            this.OT_RUKDbcTextBox.DataPath = "OT_RUK";
            // 
            // IM_RUKLabel
            // 
            this.IM_RUKLabel.Location = new System.Drawing.Point(12, 582);
            this.IM_RUKLabel.Name = "IM_RUKLabel";
            this.IM_RUKLabel.Size = new System.Drawing.Size(150, 17);
            this.IM_RUKLabel.Text = "Имя руководителя";
            // 
            // IM_RUKDbcTextBox
            // 
            this.IM_RUKDbcTextBox.Location = new System.Drawing.Point(170, 579);
            this.IM_RUKDbcTextBox.Name = "IM_RUKDbcTextBox";
            this.IM_RUKDbcTextBox.Size = new System.Drawing.Size(310, 23);
            this.IM_RUKDbcTextBox.TabIndex = 40;
            this.IM_RUKDbcTextBox.DataPath = "IM_RUK";
            // 
            // FAM_RUKLabel
            // 
            this.FAM_RUKLabel.Location = new System.Drawing.Point(12, 609);
            this.FAM_RUKLabel.Name = "FAM_RUKLabel";
            this.FAM_RUKLabel.Size = new System.Drawing.Size(150, 17);
            this.FAM_RUKLabel.Text = "Фамилия руководителя";
            // 
            // FAM_RUKDbcTextBox
            // 
            this.FAM_RUKDbcTextBox.Location = new System.Drawing.Point(170, 606);
            this.FAM_RUKDbcTextBox.Name = "FAM_RUKDbcTextBox";
            this.FAM_RUKDbcTextBox.Size = new System.Drawing.Size(310, 23);
            this.FAM_RUKDbcTextBox.TabIndex = 42;
            this.FAM_RUKDbcTextBox.DataPath = "FAM_RUK";
            // 
            // D_EDITLabel
            // 
            this.D_EDITLabel.Location = new System.Drawing.Point(12, 636);
            this.D_EDITLabel.Name = "D_EDITLabel";
            this.D_EDITLabel.Size = new System.Drawing.Size(150, 17);
            this.D_EDITLabel.Text = "Дата изменения";
            // 
            // D_EDITIESDateBox3
            // 
            this.D_EDITIESDateBox3.Location = new System.Drawing.Point(170, 633);
            this.D_EDITIESDateBox3.Name = "D_EDITIESDateBox3";
            this.D_EDITIESDateBox3.Size = new System.Drawing.Size(310, 23);
            this.D_EDITIESDateBox3.TabIndex = 44;
            // 
            // DUVEDLabel
            // 
            this.DUVEDLabel.Location = new System.Drawing.Point(12, 663);
            this.DUVEDLabel.Name = "DUVEDLabel";
            this.DUVEDLabel.Size = new System.Drawing.Size(150, 17);
            this.DUVEDLabel.Text = "Дата уведомления";
            // 
            // DUVEDIESDateBox3
            // 
            this.DUVEDIESDateBox3.Location = new System.Drawing.Point(170, 660);
            this.DUVEDIESDateBox3.Name = "DUVEDIESDateBox3";
            this.DUVEDIESDateBox3.Size = new System.Drawing.Size(310, 23);
            this.DUVEDIESDateBox3.TabIndex = 46;
            // 
            // D_ENDLabel
            // 
            this.D_ENDLabel.Location = new System.Drawing.Point(12, 690);
            this.D_ENDLabel.Name = "D_ENDLabel";
            this.D_ENDLabel.Size = new System.Drawing.Size(150, 17);
            this.D_ENDLabel.Text = "Дата окончания";
            // 
            // D_ENDIESDateBox3
            // 
            this.D_ENDIESDateBox3.Location = new System.Drawing.Point(170, 687);
            this.D_ENDIESDateBox3.Name = "D_ENDIESDateBox3";
            this.D_ENDIESDateBox3.Size = new System.Drawing.Size(310, 23);
            this.D_ENDIESDateBox3.TabIndex = 48;
            // 
            // D_BEGINLabel
            // 
            this.D_BEGINLabel.Location = new System.Drawing.Point(12, 717);
            this.D_BEGINLabel.Name = "D_BEGINLabel";
            this.D_BEGINLabel.Size = new System.Drawing.Size(150, 17);
            this.D_BEGINLabel.Text = "Дата начала";
            // 
            // D_BEGINIESDateBox3
            // 
            this.D_BEGINIESDateBox3.Location = new System.Drawing.Point(170, 714);
            this.D_BEGINIESDateBox3.Name = "D_BEGINIESDateBox3";
            this.D_BEGINIESDateBox3.Size = new System.Drawing.Size(310, 23);
            this.D_BEGINIESDateBox3.TabIndex = 50;
            // 
            // OKOPFLabel
            // 
            this.OKOPFLabel.Location = new System.Drawing.Point(12, 744);
            this.OKOPFLabel.Name = "OKOPFLabel";
            this.OKOPFLabel.Size = new System.Drawing.Size(150, 17);
            this.OKOPFLabel.Text = "ОКОПФ";
            // 
            // OKOPFIESLinkBox
            // 
            this.OKOPFIESLinkBox.Location = new System.Drawing.Point(170, 741);
            this.OKOPFIESLinkBox.Name = "OKOPFIESLinkBox";
            this.OKOPFIESLinkBox.Size = new System.Drawing.Size(310, 23);
            this.OKOPFIESLinkBox.TabIndex = 52;
            this.OKOPFIESLinkBox.DataPath = "OKOPF";
            // 
            // VEDPRILabel
            // 
            this.VEDPRILabel.Location = new System.Drawing.Point(12, 771);
            this.VEDPRILabel.Name = "VEDPRILabel";
            this.VEDPRILabel.Size = new System.Drawing.Size(150, 17);
            this.VEDPRILabel.Text = "Ведомственная принадлежность";
            // 
            // VEDPRIIESLinkBox
            // 
            this.VEDPRIIESLinkBox.Location = new System.Drawing.Point(170, 768);
            this.VEDPRIIESLinkBox.Name = "VEDPRIIESLinkBox";
            this.VEDPRIIESLinkBox.Size = new System.Drawing.Size(310, 23);
            this.VEDPRIIESLinkBox.TabIndex = 54;
            this.VEDPRIIESLinkBox.DataPath = "VEDPRI";
            // 
            // ORGLabel
            // 
            this.ORGLabel.Location = new System.Drawing.Point(12, 798);
            this.ORGLabel.Name = "ORGLabel";
            this.ORGLabel.Size = new System.Drawing.Size(150, 17);
            this.ORGLabel.Text = "Организация";
            // 
            // ORGDbcComboBoxTbl
            // 
            this.ORGDbcComboBoxTbl.Location = new System.Drawing.Point(170, 795);
            this.ORGDbcComboBoxTbl.Name = "ORGDbcComboBoxTbl";
            this.ORGDbcComboBoxTbl.Size = new System.Drawing.Size(310, 23);
            this.ORGDbcComboBoxTbl.TabIndex = 56;
            this.ORGDbcComboBoxTbl.DataPath = "ORG";
            // 
            // licenceAddLL
            // 
            this.licenceAddLL.Location = new System.Drawing.Point(170, 822);
            this.licenceAddLL.Name = "licenceAddLL";
            this.licenceAddLL.Size = new System.Drawing.Size(310, 23);
            this.licenceAddLL.TabIndex = 57;
            this.licenceAddLL.Text = "Добавить";
            // 
            // licenceDelLL
            // 
            this.licenceDelLL.Location = new System.Drawing.Point(170, 849);
            this.licenceDelLL.Name = "licenceDelLL";
            this.licenceDelLL.Size = new System.Drawing.Size(310, 23);
            this.licenceDelLL.TabIndex = 58;
            this.licenceDelLL.Text = "Удалить";
            // 
            // label2
            // 
            this.label2.Location = new System.Drawing.Point(12, 879);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(150, 17);
            this.label2.Text = "Лицензии";
            // 
            // columnHeader1
            // 
            this.columnHeader1.Width = 220;
            this.columnHeader1.Tag = "N_DOC";
            this.columnHeader1.Text = "Номер документа";
            // 
            // columnHeader19
            // 
            this.columnHeader19.Width = 220;
            this.columnHeader19.Tag = "D_START";
            this.columnHeader19.Text = "Дата выдачи";
            // 
            // licencesListView
            // 
            this.licencesListView.Name = "licencesListView";
            this.licencesListView.TabIndex = 60;
            this.licencesListView.DataPath = "MoLicenses";
            this.licencesListView.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {this.columnHeader1, this.columnHeader19});
            this.licencesListView.Dock = System.Windows.Forms.DockStyle.Fill;
            // 
            // coefAddLinkLabel
            // 
            this.coefAddLinkLabel.Location = new System.Drawing.Point(170, 898);
            this.coefAddLinkLabel.Name = "coefAddLinkLabel";
            this.coefAddLinkLabel.Size = new System.Drawing.Size(310, 23);
            this.coefAddLinkLabel.TabIndex = 60;
            this.coefAddLinkLabel.Text = "Добавить";
            // 
            // coefDelLinkLabel
            // 
            this.coefDelLinkLabel.Location = new System.Drawing.Point(170, 925);
            this.coefDelLinkLabel.Name = "coefDelLinkLabel";
            this.coefDelLinkLabel.Size = new System.Drawing.Size(310, 23);
            this.coefDelLinkLabel.TabIndex = 61;
            this.coefDelLinkLabel.Text = "Удалить";
            // 
            // label4
            // 
            this.label4.Location = new System.Drawing.Point(12, 955);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(150, 17);
            this.label4.Text = "Коэффициенты";
            // 
            // coefListView
            // 
            this.coefListView.Name = "coefListView";
            this.coefListView.TabIndex = 63;
            this.coefListView.DataPath = "Coefficients";
            this.coefListView.Dock = System.Windows.Forms.DockStyle.Fill;
            // 
            // label9
            // 
            this.label9.Location = new System.Drawing.Point(12, 977);
            this.label9.Name = "label9";
            this.label9.Size = new System.Drawing.Size(150, 17);
            this.label9.Text = "Свободная форма";
            // 
            // FreeFormTextBox
            // 
            this.FreeFormTextBox.Location = new System.Drawing.Point(170, 974);
            this.FreeFormTextBox.Name = "FreeFormTextBox";
            this.FreeFormTextBox.Size = new System.Drawing.Size(310, 23);
            this.FreeFormTextBox.TabIndex = 64;
            this.FreeFormTextBox.DataPath = "NAM_MFF";
            // 
            // label7
            // 
            this.label7.Location = new System.Drawing.Point(12, 1004);
            this.label7.Name = "label7";
            this.label7.Size = new System.Drawing.Size(150, 17);
            this.label7.Text = "Форма собственности";
            // 
            // moOwnershipTypeChkBox
            // 
            this.moOwnershipTypeChkBox.Location = new System.Drawing.Point(170, 1001);
            this.moOwnershipTypeChkBox.Name = "moOwnershipTypeChkBox";
            this.moOwnershipTypeChkBox.Size = new System.Drawing.Size(310, 23);
            this.moOwnershipTypeChkBox.TabIndex = 66;
            this.moOwnershipTypeChkBox.DataPath = "MoOwnershipType";
            // 
            // label1
            // 
            this.label1.Location = new System.Drawing.Point(12, 1031);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(150, 17);
            this.label1.Text = "Уровень";
            // 
            // LevelDateTimePicker
            // 
            this.LevelDateTimePicker.Location = new System.Drawing.Point(170, 1028);
            this.LevelDateTimePicker.Name = "LevelDateTimePicker";
            this.LevelDateTimePicker.Size = new System.Drawing.Size(310, 23);
            this.LevelDateTimePicker.TabIndex = 68;
            // 
            // label10
            // 
            this.label10.Location = new System.Drawing.Point(12, 1058);
            this.label10.Name = "label10";
            this.label10.Size = new System.Drawing.Size(150, 17);
            this.label10.Text = "Тип МО";
            // 
            // MoTypeDbcListView2
            // 
            this.MoTypeDbcListView2.Name = "MoTypeDbcListView2";
            this.MoTypeDbcListView2.TabIndex = 70;
            this.MoTypeDbcListView2.Dock = System.Windows.Forms.DockStyle.Fill;
            // 
            // label11
            // 
            this.label11.Location = new System.Drawing.Point(12, 1080);
            this.label11.Name = "label11";
            this.label11.Size = new System.Drawing.Size(150, 17);
            this.label11.Text = "Расчётные счета";
            // 
            // paymentAccountsdbcListView
            // 
            this.paymentAccountsdbcListView.Name = "paymentAccountsdbcListView";
            this.paymentAccountsdbcListView.TabIndex = 71;
            this.paymentAccountsdbcListView.DataPath = "BankAccounts";
            this.paymentAccountsdbcListView.Dock = System.Windows.Forms.DockStyle.Fill;
            // 
            // addAccountlinkLabel
            // 
            this.addAccountlinkLabel.Location = new System.Drawing.Point(170, 1099);
            this.addAccountlinkLabel.Name = "addAccountlinkLabel";
            this.addAccountlinkLabel.Size = new System.Drawing.Size(310, 23);
            this.addAccountlinkLabel.TabIndex = 71;
            this.addAccountlinkLabel.Text = "Добавить";
            // 
            // delAccountlinkLabel
            // 
            this.delAccountlinkLabel.Location = new System.Drawing.Point(170, 1126);
            this.delAccountlinkLabel.Name = "delAccountlinkLabel";
            this.delAccountlinkLabel.Size = new System.Drawing.Size(310, 23);
            this.delAccountlinkLabel.TabIndex = 72;
            this.delAccountlinkLabel.Text = "Удалить";
            // 
            // label12
            // 
            this.label12.Location = new System.Drawing.Point(12, 1156);
            this.label12.Name = "label12";
            this.label12.Size = new System.Drawing.Size(150, 17);
            this.label12.Text = "Отделения";
            // 
            // departmentsPathsListView
            // 
            this.departmentsPathsListView.Name = "departmentsPathsListView";
            this.departmentsPathsListView.TabIndex = 74;
            this.departmentsPathsListView.DataPath = "MoDepartments";
            this.departmentsPathsListView.Dock = System.Windows.Forms.DockStyle.Fill;
            // 
            // linkLicenseLabelAdd
            // 
            this.linkLicenseLabelAdd.Location = new System.Drawing.Point(170, 1175);
            this.linkLicenseLabelAdd.Name = "linkLicenseLabelAdd";
            this.linkLicenseLabelAdd.Size = new System.Drawing.Size(310, 23);
            this.linkLicenseLabelAdd.TabIndex = 74;
            this.linkLicenseLabelAdd.Text = "Добавить";
            // 
            // linkLicenseLabelDel
            // 
            this.linkLicenseLabelDel.Location = new System.Drawing.Point(170, 1202);
            this.linkLicenseLabelDel.Name = "linkLicenseLabelDel";
            this.linkLicenseLabelDel.Size = new System.Drawing.Size(310, 23);
            this.linkLicenseLabelDel.TabIndex = 75;
            this.linkLicenseLabelDel.Text = "Удалить";
            // 
            // addGrouplinkLabel
            // 
            this.addGrouplinkLabel.Location = new System.Drawing.Point(170, 1229);
            this.addGrouplinkLabel.Name = "addGrouplinkLabel";
            this.addGrouplinkLabel.Size = new System.Drawing.Size(310, 23);
            this.addGrouplinkLabel.TabIndex = 76;
            this.addGrouplinkLabel.Text = "Вверх";
            // 
            // delGrouplinkLabel
            // 
            this.delGrouplinkLabel.Location = new System.Drawing.Point(170, 1256);
            this.delGrouplinkLabel.Name = "delGrouplinkLabel";
            this.delGrouplinkLabel.Size = new System.Drawing.Size(310, 23);
            this.delGrouplinkLabel.TabIndex = 77;
            this.delGrouplinkLabel.Text = "Вверх";
            // 
            // smoCoefGroupsdbcListView
            // 
            this.smoCoefGroupsdbcListView.Name = "smoCoefGroupsdbcListView";
            this.smoCoefGroupsdbcListView.TabIndex = 78;
            this.smoCoefGroupsdbcListView.DataPath = "SmoCoefGroups";
            this.smoCoefGroupsdbcListView.Dock = System.Windows.Forms.DockStyle.Fill;
            // 
            // BranchesDbcListView2
            // 
            this.BranchesDbcListView2.Location = new System.Drawing.Point(12, 1283);
            this.BranchesDbcListView2.Name = "BranchesDbcListView2";
            this.BranchesDbcListView2.Size = new System.Drawing.Size(468, 150);
            this.BranchesDbcListView2.TabIndex = 79;
            this.BranchesDbcListView2.DataPath = "Mos";
            // 
            // AddBranchLinkLabel
            // 
            this.AddBranchLinkLabel.Location = new System.Drawing.Point(170, 1437);
            this.AddBranchLinkLabel.Name = "AddBranchLinkLabel";
            this.AddBranchLinkLabel.Size = new System.Drawing.Size(310, 23);
            this.AddBranchLinkLabel.TabIndex = 80;
            this.AddBranchLinkLabel.Text = "Добавить";
            // 
            // DeleteBranchLinkLabel
            // 
            this.DeleteBranchLinkLabel.Location = new System.Drawing.Point(170, 1464);
            this.DeleteBranchLinkLabel.Name = "DeleteBranchLinkLabel";
            this.DeleteBranchLinkLabel.Size = new System.Drawing.Size(310, 23);
            this.DeleteBranchLinkLabel.TabIndex = 81;
            this.DeleteBranchLinkLabel.Text = "Удалить";
            // 
            // dbcListViewFiles
            // 
            this.dbcListViewFiles.Location = new System.Drawing.Point(12, 1491);
            this.dbcListViewFiles.Name = "dbcListViewFiles";
            this.dbcListViewFiles.Size = new System.Drawing.Size(468, 150);
            this.dbcListViewFiles.TabIndex = 82;
            this.dbcListViewFiles.DataPath = "MoFiles";
            // 
            // linkLabelAddFile
            // 
            this.linkLabelAddFile.Location = new System.Drawing.Point(170, 1645);
            this.linkLabelAddFile.Name = "linkLabelAddFile";
            this.linkLabelAddFile.Size = new System.Drawing.Size(310, 23);
            this.linkLabelAddFile.TabIndex = 83;
            this.linkLabelAddFile.Text = "Добавить";
            // 
            // linkLabelRemoveFile
            // 
            this.linkLabelRemoveFile.Location = new System.Drawing.Point(170, 1672);
            this.linkLabelRemoveFile.Name = "linkLabelRemoveFile";
            this.linkLabelRemoveFile.Size = new System.Drawing.Size(310, 23);
            this.linkLabelRemoveFile.TabIndex = 84;
            this.linkLabelRemoveFile.Text = "Удалить";
            // 
            // createButton
            // 
            this.createButton.Location = new System.Drawing.Point(12, 1699);
            this.createButton.Name = "createButton";
            this.createButton.Size = new System.Drawing.Size(150, 23);
            this.createButton.Text = "Создать";
            this.createButton.TabIndex = 85;
            // 
            // F003MoForm
            // 
            // 
            // MainTabPage
            // 
            this.MainTabPage.Controls.Add(this.isUseSigndbcCheckBox);
            this.MainTabPage.Controls.Add(this.fondHolderdbcCheckBox);
            this.MainTabPage.Controls.Add(this.label8);
            this.MainTabPage.Controls.Add(this.MoNumberdbcTextBox);
            this.MainTabPage.Controls.Add(this.label3);
            this.MainTabPage.Controls.Add(this.rajonLinkBox);
            this.MainTabPage.Controls.Add(this.IsActiveCheckBox);
            this.MainTabPage.Controls.Add(this.label6);
            this.MainTabPage.Controls.Add(this.MOTypeiesLinkBox);
            this.MainTabPage.Controls.Add(this.label5);
            this.MainTabPage.Controls.Add(this.MCodDbcTextBox);
            this.MainTabPage.Controls.Add(this.TF_OKATOLabel);
            this.MainTabPage.Controls.Add(this.TF_OKATODbcTextBox);
            this.MainTabPage.Controls.Add(this.NAM_MOPLabel);
            this.MainTabPage.Controls.Add(this.NAM_MOPDbcTextBox);
            this.MainTabPage.Controls.Add(this.NAME_ELabel);
            this.MainTabPage.Controls.Add(this.NAME_EDbcTextBox);
            this.MainTabPage.Controls.Add(this.NAM_MOKLabel);
            this.MainTabPage.Controls.Add(this.NAM_MOKDbcTextBox);
            this.MainTabPage.Controls.Add(this.INNLabel);
            this.MainTabPage.Controls.Add(this.INNDbcTextBox);
            this.MainTabPage.Controls.Add(this.OGRNLabel);
            this.MainTabPage.Controls.Add(this.OGRNDbcTextBox);
            this.MainTabPage.Controls.Add(this.WWWLabel);
            this.MainTabPage.Controls.Add(this.WWWDbcTextBox);
            this.MainTabPage.Controls.Add(this.KPPLabel);
            this.MainTabPage.Controls.Add(this.KPPDbcTextBox);
            this.MainTabPage.Controls.Add(this.INDEX_JLabel);
            this.MainTabPage.Controls.Add(this.INDEX_JDbcTextBox);
            this.MainTabPage.Controls.Add(this.E_MAILLabel);
            this.MainTabPage.Controls.Add(this.E_MAILDbcTextBox);
            this.MainTabPage.Controls.Add(this.ADDR_JLabel);
            this.MainTabPage.Controls.Add(this.ADDR_JDbcTextBox);
            this.MainTabPage.Controls.Add(this.FAXLabel);
            this.MainTabPage.Controls.Add(this.FAXDbcTextBox);
            this.MainTabPage.Controls.Add(this.PHONELabel);
            this.MainTabPage.Controls.Add(this.PHONEDbcTextBox);
            this.MainTabPage.Controls.Add(this.OT_RUKLabel);
            this.MainTabPage.Controls.Add(this.OT_RUKDbcTextBox);
            this.MainTabPage.Controls.Add(this.IM_RUKLabel);
            this.MainTabPage.Controls.Add(this.IM_RUKDbcTextBox);
            this.MainTabPage.Controls.Add(this.FAM_RUKLabel);
            this.MainTabPage.Controls.Add(this.FAM_RUKDbcTextBox);
            this.MainTabPage.Controls.Add(this.D_EDITLabel);
            this.MainTabPage.Controls.Add(this.D_EDITIESDateBox3);
            this.MainTabPage.Controls.Add(this.DUVEDLabel);
            this.MainTabPage.Controls.Add(this.DUVEDIESDateBox3);
            this.MainTabPage.Controls.Add(this.D_ENDLabel);
            this.MainTabPage.Controls.Add(this.D_ENDIESDateBox3);
            this.MainTabPage.Controls.Add(this.D_BEGINLabel);
            this.MainTabPage.Controls.Add(this.D_BEGINIESDateBox3);
            this.MainTabPage.Controls.Add(this.OKOPFLabel);
            this.MainTabPage.Controls.Add(this.OKOPFIESLinkBox);
            this.MainTabPage.Controls.Add(this.VEDPRILabel);
            this.MainTabPage.Controls.Add(this.VEDPRIIESLinkBox);
            this.MainTabPage.Controls.Add(this.ORGLabel);
            this.MainTabPage.Controls.Add(this.ORGDbcComboBoxTbl);
            this.MainTabPage.Controls.Add(this.licenceAddLL);
            this.MainTabPage.Controls.Add(this.licenceDelLL);
            this.MainTabPage.Controls.Add(this.coefAddLinkLabel);
            this.MainTabPage.Controls.Add(this.coefDelLinkLabel);
            this.MainTabPage.Controls.Add(this.label9);
            this.MainTabPage.Controls.Add(this.FreeFormTextBox);
            this.MainTabPage.Controls.Add(this.label7);
            this.MainTabPage.Controls.Add(this.moOwnershipTypeChkBox);
            this.MainTabPage.Controls.Add(this.label1);
            this.MainTabPage.Controls.Add(this.LevelDateTimePicker);
            this.MainTabPage.Controls.Add(this.addAccountlinkLabel);
            this.MainTabPage.Controls.Add(this.delAccountlinkLabel);
            this.MainTabPage.Controls.Add(this.linkLicenseLabelAdd);
            this.MainTabPage.Controls.Add(this.linkLicenseLabelDel);
            this.MainTabPage.Controls.Add(this.addGrouplinkLabel);
            this.MainTabPage.Controls.Add(this.delGrouplinkLabel);
            this.MainTabPage.Controls.Add(this.BranchesDbcListView2);
            this.MainTabPage.Controls.Add(this.AddBranchLinkLabel);
            this.MainTabPage.Controls.Add(this.DeleteBranchLinkLabel);
            this.MainTabPage.Controls.Add(this.dbcListViewFiles);
            this.MainTabPage.Controls.Add(this.linkLabelAddFile);
            this.MainTabPage.Controls.Add(this.linkLabelRemoveFile);
            this.MainTabPage.Controls.Add(this.createButton);
            this.MainTabPage.Name = "MainTabPage";
            this.MainTabPage.Text = "Основные";
            this.MainTabPage.UseVisualStyleBackColor = true;
            // 
            // AddTabPage
            // 
            this.AddTabPage.Controls.Add(this.licencesListView);
            this.AddTabPage.Name = "AddTabPage";
            this.AddTabPage.Text = "Лицензии";
            this.AddTabPage.UseVisualStyleBackColor = true;
            // 
            // LicenseTabPage
            // 
            this.LicenseTabPage.Controls.Add(this.coefListView);
            this.LicenseTabPage.Name = "LicenseTabPage";
            this.LicenseTabPage.Text = "Коэффициенты";
            this.LicenseTabPage.UseVisualStyleBackColor = true;
            // 
            // SettingsTabPage
            // 
            this.SettingsTabPage.Controls.Add(this.MoTypeDbcListView2);
            this.SettingsTabPage.Name = "SettingsTabPage";
            this.SettingsTabPage.Text = "Дополнительно";
            this.SettingsTabPage.UseVisualStyleBackColor = true;
            // 
            // infoTabPage
            // 
            this.infoTabPage.Controls.Add(this.paymentAccountsdbcListView);
            this.infoTabPage.Name = "infoTabPage";
            this.infoTabPage.Text = "Расчётные счета";
            this.infoTabPage.UseVisualStyleBackColor = true;
            // 
            // departmentsPage
            // 
            this.departmentsPage.Controls.Add(this.departmentsPathsListView);
            this.departmentsPage.Name = "departmentsPage";
            this.departmentsPage.Text = "Отделения";
            this.departmentsPage.UseVisualStyleBackColor = true;
            // 
            // tabPage1
            // 
            this.tabPage1.Controls.Add(this.smoCoefGroupsdbcListView);
            this.tabPage1.Name = "tabPage1";
            this.tabPage1.Text = "Группы коэффициентов СМО";
            this.tabPage1.UseVisualStyleBackColor = true;
            // 
            // tabControl1
            // 
            this.tabControl1.Controls.AddRange(new System.Windows.Forms.Control[] {this.MainTabPage, this.AddTabPage, this.LicenseTabPage, this.SettingsTabPage, this.infoTabPage, this.departmentsPage, this.tabPage1});
            this.tabControl1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tabControl1.Name = "tabControl1";
            this.ClientSize = new System.Drawing.Size(504, 1802);
            this.Controls.Add(this.tabControl1);
            this.Name = "F003MoForm";
            this.Text = "Медицинская организация";
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
