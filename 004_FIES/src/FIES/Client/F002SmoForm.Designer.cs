namespace FIES.Client
{
    [VCLib.Patterns.Client.DataEntryForm.DataForm("FIES.SMO")]
    partial class F002SmoForm
    {
        public F002SmoForm()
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
            this.TF_OKATODbcTextBox = new PriteTra.UI.DbcTextBox();
            this.NAM_SMOPDbcTextBox = new PriteTra.UI.DbcTextBox();
            this.NAM_SMOKDbcTextBox = new PriteTra.UI.DbcTextBox();
            this.INNDbcTextBox = new PriteTra.UI.DbcTextBox();
            this.OGRNDbcTextBox = new PriteTra.UI.DbcTextBox();
            this.KPPDbcTextBox = new PriteTra.UI.DbcTextBox();
            this.INDEX_JDbcTextBox = new PriteTra.UI.DbcTextBox();
            this.ADDR_JDbcTextBox = new PriteTra.UI.DbcTextBox();
            this.OKOPFFIESLinkBox = new PriteTra.UI.FIESLinkBox();
            this.ORGDbcComboBoxTbl = new PriteTra.UI.DbcComboBoxTbl();
            this.FAM_RUKDbcTextBox = new PriteTra.UI.DbcTextBox();
            this.IM_RUKDbcTextBox = new PriteTra.UI.DbcTextBox();
            this.OT_RUKDbcTextBox = new PriteTra.UI.DbcTextBox();
            this.PHONEDbcTextBox = new PriteTra.UI.DbcTextBox();
            this.FAXDbcTextBox = new PriteTra.UI.DbcTextBox();
            this.E_MAILDbcTextBox = new PriteTra.UI.DbcTextBox();
            this.N_DOCDbcTextBox = new PriteTra.UI.DbcTextBox();
            this.D_STARTFIESDateBox3 = new PriteTra.UI.FIESDateBox3();
            this.DATA_EFIESDateBox3 = new PriteTra.UI.FIESDateBox3();
            this.WWWDbcTextBox = new PriteTra.UI.DbcTextBox();
            this.D_BEGINFIESDateBox3 = new PriteTra.UI.FIESDateBox3();
            this.D_ENDFIESDateBox3 = new PriteTra.UI.FIESDateBox3();
            this.NAME_EDbcTextBox = new PriteTra.UI.DbcTextBox();
            this.DUVEDFIESDateBox3 = new PriteTra.UI.FIESDateBox3();
            this.D_EDITFIESDateBox3 = new PriteTra.UI.FIESDateBox3();
            this.INDEX_FDbcTextBox = new PriteTra.UI.DbcTextBox();
            this.ADDR_FDbcTextBox = new PriteTra.UI.DbcTextBox();
            this.NAL_PDbcTextBox = new PriteTra.UI.DbcTextBox();
            this.KOL_ZLFIESNumBox = new PriteTra.UI.FIESNumBox();
            this.TF_OKATOLabel = new System.Windows.Forms.Label();
            this.NAM_SMOPLabel = new System.Windows.Forms.Label();
            this.NAM_SMOKLabel = new System.Windows.Forms.Label();
            this.INNLabel = new System.Windows.Forms.Label();
            this.OGRNLabel = new System.Windows.Forms.Label();
            this.KPPLabel = new System.Windows.Forms.Label();
            this.INDEX_JLabel = new System.Windows.Forms.Label();
            this.ADDR_JLabel = new System.Windows.Forms.Label();
            this.OKOPFLabel = new System.Windows.Forms.Label();
            this.ORGLabel = new System.Windows.Forms.Label();
            this.FAM_RUKLabel = new System.Windows.Forms.Label();
            this.IM_RUKLabel = new System.Windows.Forms.Label();
            this.OT_RUKLabel = new System.Windows.Forms.Label();
            this.PHONELabel = new System.Windows.Forms.Label();
            this.FAXLabel = new System.Windows.Forms.Label();
            this.E_MAILLabel = new System.Windows.Forms.Label();
            this.N_DOCLabel = new System.Windows.Forms.Label();
            this.D_STARTLabel = new System.Windows.Forms.Label();
            this.DATA_ELabel = new System.Windows.Forms.Label();
            this.WWWLabel = new System.Windows.Forms.Label();
            this.D_BEGINLabel = new System.Windows.Forms.Label();
            this.D_ENDLabel = new System.Windows.Forms.Label();
            this.NAME_ELabel = new System.Windows.Forms.Label();
            this.DUVEDLabel = new System.Windows.Forms.Label();
            this.D_EDITLabel = new System.Windows.Forms.Label();
            this.INDEX_FLabel = new System.Windows.Forms.Label();
            this.ADDR_FLabel = new System.Windows.Forms.Label();
            this.NAL_PLabel = new System.Windows.Forms.Label();
            this.KOL_ZLLabel = new System.Windows.Forms.Label();
            this.groupBox1 = new System.Windows.Forms.GroupBox();
            this.label1 = new System.Windows.Forms.Label();
            this.groupBox2 = new System.Windows.Forms.GroupBox();
            this.groupBox3 = new System.Windows.Forms.GroupBox();
            this.IsActivedbcCheckBox = new PriteTra.UI.DbcCheckBox();
            this.ShortFIODativeDbcTextBox = new PriteTra.UI.DbcTextBox();
            this.FreeFormTextBox = new PriteTra.UI.DbcTextBox();
            this.label9 = new System.Windows.Forms.Label();
            this.SMOCode_label = new System.Windows.Forms.Label();
            this.SMOCodeDbcTextBox = new PriteTra.UI.DbcTextBox();
            this.SuspendLayout();
            // 
            // TF_OKATOLabel
            // 
            this.TF_OKATOLabel.Location = new System.Drawing.Point(12, 15);
            this.TF_OKATOLabel.Name = "TF_OKATOLabel";
            this.TF_OKATOLabel.Size = new System.Drawing.Size(150, 17);
            this.TF_OKATOLabel.Text = "ОКАТО ТФОМС";
            // 
            // TF_OKATODbcTextBox
            // 
            this.TF_OKATODbcTextBox.Location = new System.Drawing.Point(170, 12);
            this.TF_OKATODbcTextBox.Name = "TF_OKATODbcTextBox";
            this.TF_OKATODbcTextBox.Size = new System.Drawing.Size(310, 23);
            this.TF_OKATODbcTextBox.TabIndex = 1;
            this.TF_OKATODbcTextBox.DataPath = "TF_OKATO";
            // 
            // NAM_SMOPLabel
            // 
            this.NAM_SMOPLabel.Location = new System.Drawing.Point(12, 42);
            this.NAM_SMOPLabel.Name = "NAM_SMOPLabel";
            this.NAM_SMOPLabel.Size = new System.Drawing.Size(150, 17);
            this.NAM_SMOPLabel.Text = "Полное наименование";
            // 
            // NAM_SMOPDbcTextBox
            // 
            this.NAM_SMOPDbcTextBox.Location = new System.Drawing.Point(170, 39);
            this.NAM_SMOPDbcTextBox.Name = "NAM_SMOPDbcTextBox";
            this.NAM_SMOPDbcTextBox.Size = new System.Drawing.Size(310, 23);
            this.NAM_SMOPDbcTextBox.TabIndex = 3;
            this.NAM_SMOPDbcTextBox.DataPath = "NAM_SMOP";
            // 
            // NAM_SMOKLabel
            // 
            this.NAM_SMOKLabel.Location = new System.Drawing.Point(12, 69);
            this.NAM_SMOKLabel.Name = "NAM_SMOKLabel";
            this.NAM_SMOKLabel.Size = new System.Drawing.Size(150, 17);
            this.NAM_SMOKLabel.Text = "Краткое наименование";
            // 
            // NAM_SMOKDbcTextBox
            // 
            this.NAM_SMOKDbcTextBox.Location = new System.Drawing.Point(170, 66);
            this.NAM_SMOKDbcTextBox.Name = "NAM_SMOKDbcTextBox";
            this.NAM_SMOKDbcTextBox.Size = new System.Drawing.Size(310, 23);
            this.NAM_SMOKDbcTextBox.TabIndex = 5;
            this.NAM_SMOKDbcTextBox.DataPath = "NAM_SMOK";
            // 
            // INNLabel
            // 
            this.INNLabel.Location = new System.Drawing.Point(12, 96);
            this.INNLabel.Name = "INNLabel";
            this.INNLabel.Size = new System.Drawing.Size(150, 17);
            this.INNLabel.Text = "ИНН";
            // 
            // INNDbcTextBox
            // 
            this.INNDbcTextBox.Location = new System.Drawing.Point(170, 93);
            this.INNDbcTextBox.Name = "INNDbcTextBox";
            this.INNDbcTextBox.Size = new System.Drawing.Size(310, 23);
            this.INNDbcTextBox.TabIndex = 7;
            this.INNDbcTextBox.DataPath = "INN";
            // 
            // OGRNLabel
            // 
            this.OGRNLabel.Location = new System.Drawing.Point(12, 123);
            this.OGRNLabel.Name = "OGRNLabel";
            this.OGRNLabel.Size = new System.Drawing.Size(150, 17);
            this.OGRNLabel.Text = "ОГРН";
            // 
            // OGRNDbcTextBox
            // 
            this.OGRNDbcTextBox.Location = new System.Drawing.Point(170, 120);
            this.OGRNDbcTextBox.Name = "OGRNDbcTextBox";
            this.OGRNDbcTextBox.Size = new System.Drawing.Size(310, 23);
            this.OGRNDbcTextBox.TabIndex = 9;
            this.OGRNDbcTextBox.DataPath = "OGRN";
            // 
            // KPPLabel
            // 
            this.KPPLabel.Location = new System.Drawing.Point(12, 150);
            this.KPPLabel.Name = "KPPLabel";
            this.KPPLabel.Size = new System.Drawing.Size(150, 17);
            this.KPPLabel.Text = "КПП";
            // 
            // KPPDbcTextBox
            // 
            this.KPPDbcTextBox.Location = new System.Drawing.Point(170, 147);
            this.KPPDbcTextBox.Name = "KPPDbcTextBox";
            this.KPPDbcTextBox.Size = new System.Drawing.Size(310, 23);
            this.KPPDbcTextBox.TabIndex = 11;
            this.KPPDbcTextBox.DataPath = "KPP";
            // 
            // INDEX_JLabel
            // 
            this.INDEX_JLabel.Location = new System.Drawing.Point(12, 177);
            this.INDEX_JLabel.Name = "INDEX_JLabel";
            this.INDEX_JLabel.Size = new System.Drawing.Size(150, 17);
            this.INDEX_JLabel.Text = "Индекс (юр.)";
            // 
            // INDEX_JDbcTextBox
            // 
            this.INDEX_JDbcTextBox.Location = new System.Drawing.Point(170, 174);
            this.INDEX_JDbcTextBox.Name = "INDEX_JDbcTextBox";
            this.INDEX_JDbcTextBox.Size = new System.Drawing.Size(310, 23);
            this.INDEX_JDbcTextBox.TabIndex = 13;
            this.INDEX_JDbcTextBox.DataPath = "INDEX_J";
            // 
            // ADDR_JLabel
            // 
            this.ADDR_JLabel.Location = new System.Drawing.Point(12, 204);
            this.ADDR_JLabel.Name = "ADDR_JLabel";
            this.ADDR_JLabel.Size = new System.Drawing.Size(150, 17);
            this.ADDR_JLabel.Text = "Юридический адрес";
            // 
            // ADDR_JDbcTextBox
            // 
            this.ADDR_JDbcTextBox.Location = new System.Drawing.Point(170, 201);
            this.ADDR_JDbcTextBox.Name = "ADDR_JDbcTextBox";
            this.ADDR_JDbcTextBox.Size = new System.Drawing.Size(310, 23);
            this.ADDR_JDbcTextBox.TabIndex = 15;
            this.ADDR_JDbcTextBox.DataPath = "ADDR_J";
            // 
            // OKOPFLabel
            // 
            this.OKOPFLabel.Location = new System.Drawing.Point(12, 231);
            this.OKOPFLabel.Name = "OKOPFLabel";
            this.OKOPFLabel.Size = new System.Drawing.Size(150, 17);
            this.OKOPFLabel.Text = "ОКОПФ";
            // 
            // OKOPFFIESLinkBox
            // 
            this.OKOPFFIESLinkBox.Location = new System.Drawing.Point(170, 228);
            this.OKOPFFIESLinkBox.Name = "OKOPFFIESLinkBox";
            this.OKOPFFIESLinkBox.Size = new System.Drawing.Size(310, 23);
            this.OKOPFFIESLinkBox.TabIndex = 17;
            this.OKOPFFIESLinkBox.DataPath = "OKOPF";
            // 
            // ORGLabel
            // 
            this.ORGLabel.Location = new System.Drawing.Point(12, 258);
            this.ORGLabel.Name = "ORGLabel";
            this.ORGLabel.Size = new System.Drawing.Size(150, 17);
            this.ORGLabel.Text = "Организация";
            // 
            // ORGDbcComboBoxTbl
            // 
            this.ORGDbcComboBoxTbl.Location = new System.Drawing.Point(170, 255);
            this.ORGDbcComboBoxTbl.Name = "ORGDbcComboBoxTbl";
            this.ORGDbcComboBoxTbl.Size = new System.Drawing.Size(310, 23);
            this.ORGDbcComboBoxTbl.TabIndex = 19;
            this.ORGDbcComboBoxTbl.DataPath = "ORG";
            // 
            // FAM_RUKLabel
            // 
            this.FAM_RUKLabel.Location = new System.Drawing.Point(12, 285);
            this.FAM_RUKLabel.Name = "FAM_RUKLabel";
            this.FAM_RUKLabel.Size = new System.Drawing.Size(150, 17);
            this.FAM_RUKLabel.Text = "Фамилия руководителя";
            // 
            // FAM_RUKDbcTextBox
            // 
            this.FAM_RUKDbcTextBox.Location = new System.Drawing.Point(170, 282);
            this.FAM_RUKDbcTextBox.Name = "FAM_RUKDbcTextBox";
            this.FAM_RUKDbcTextBox.Size = new System.Drawing.Size(310, 23);
            this.FAM_RUKDbcTextBox.TabIndex = 21;
            this.FAM_RUKDbcTextBox.DataPath = "FAM_RUK";
            // 
            // IM_RUKLabel
            // 
            this.IM_RUKLabel.Location = new System.Drawing.Point(12, 312);
            this.IM_RUKLabel.Name = "IM_RUKLabel";
            this.IM_RUKLabel.Size = new System.Drawing.Size(150, 17);
            this.IM_RUKLabel.Text = "Имя руководителя";
            // 
            // IM_RUKDbcTextBox
            // 
            this.IM_RUKDbcTextBox.Location = new System.Drawing.Point(170, 309);
            this.IM_RUKDbcTextBox.Name = "IM_RUKDbcTextBox";
            this.IM_RUKDbcTextBox.Size = new System.Drawing.Size(310, 23);
            this.IM_RUKDbcTextBox.TabIndex = 23;
            this.IM_RUKDbcTextBox.DataPath = "IM_RUK";
            // 
            // OT_RUKLabel
            // 
            this.OT_RUKLabel.Location = new System.Drawing.Point(12, 339);
            this.OT_RUKLabel.Name = "OT_RUKLabel";
            this.OT_RUKLabel.Size = new System.Drawing.Size(150, 17);
            this.OT_RUKLabel.Text = "Отчество руководителя";
            // 
            // OT_RUKDbcTextBox
            // 
            this.OT_RUKDbcTextBox.Location = new System.Drawing.Point(170, 336);
            this.OT_RUKDbcTextBox.Name = "OT_RUKDbcTextBox";
            this.OT_RUKDbcTextBox.Size = new System.Drawing.Size(310, 23);
            this.OT_RUKDbcTextBox.TabIndex = 25;
            this.OT_RUKDbcTextBox.DataPath = "OT_RUK";
            // 
            // PHONELabel
            // 
            this.PHONELabel.Location = new System.Drawing.Point(12, 366);
            this.PHONELabel.Name = "PHONELabel";
            this.PHONELabel.Size = new System.Drawing.Size(150, 17);
            this.PHONELabel.Text = "Телефон";
            // 
            // PHONEDbcTextBox
            // 
            this.PHONEDbcTextBox.Location = new System.Drawing.Point(170, 363);
            this.PHONEDbcTextBox.Name = "PHONEDbcTextBox";
            this.PHONEDbcTextBox.Size = new System.Drawing.Size(310, 23);
            this.PHONEDbcTextBox.TabIndex = 27;
            this.PHONEDbcTextBox.DataPath = "PHONE";
            // 
            // FAXLabel
            // 
            this.FAXLabel.Location = new System.Drawing.Point(12, 393);
            this.FAXLabel.Name = "FAXLabel";
            this.FAXLabel.Size = new System.Drawing.Size(150, 17);
            this.FAXLabel.Text = "Факс";
            // 
            // FAXDbcTextBox
            // 
            this.FAXDbcTextBox.Location = new System.Drawing.Point(170, 390);
            this.FAXDbcTextBox.Name = "FAXDbcTextBox";
            this.FAXDbcTextBox.Size = new System.Drawing.Size(310, 23);
            this.FAXDbcTextBox.TabIndex = 29;
            this.FAXDbcTextBox.DataPath = "FAX";
            // 
            // E_MAILLabel
            // 
            this.E_MAILLabel.Location = new System.Drawing.Point(12, 420);
            this.E_MAILLabel.Name = "E_MAILLabel";
            this.E_MAILLabel.Size = new System.Drawing.Size(150, 17);
            this.E_MAILLabel.Text = "E-mail";
            // 
            // E_MAILDbcTextBox
            // 
            this.E_MAILDbcTextBox.Location = new System.Drawing.Point(170, 417);
            this.E_MAILDbcTextBox.Name = "E_MAILDbcTextBox";
            this.E_MAILDbcTextBox.Size = new System.Drawing.Size(310, 23);
            this.E_MAILDbcTextBox.TabIndex = 31;
            this.E_MAILDbcTextBox.DataPath = "E_MAIL";
            // 
            // N_DOCLabel
            // 
            this.N_DOCLabel.Location = new System.Drawing.Point(12, 447);
            this.N_DOCLabel.Name = "N_DOCLabel";
            this.N_DOCLabel.Size = new System.Drawing.Size(150, 17);
            this.N_DOCLabel.Text = "Номер документа";
            // 
            // N_DOCDbcTextBox
            // 
            this.N_DOCDbcTextBox.Location = new System.Drawing.Point(170, 444);
            this.N_DOCDbcTextBox.Name = "N_DOCDbcTextBox";
            this.N_DOCDbcTextBox.Size = new System.Drawing.Size(310, 23);
            this.N_DOCDbcTextBox.TabIndex = 33;
            this.N_DOCDbcTextBox.DataPath = "N_DOC";
            // 
            // D_STARTLabel
            // 
            this.D_STARTLabel.Location = new System.Drawing.Point(12, 474);
            this.D_STARTLabel.Name = "D_STARTLabel";
            this.D_STARTLabel.Size = new System.Drawing.Size(150, 17);
            this.D_STARTLabel.Text = "Дата выдачи";
            // 
            // D_STARTFIESDateBox3
            // 
            this.D_STARTFIESDateBox3.Location = new System.Drawing.Point(170, 471);
            this.D_STARTFIESDateBox3.Name = "D_STARTFIESDateBox3";
            this.D_STARTFIESDateBox3.Size = new System.Drawing.Size(310, 23);
            this.D_STARTFIESDateBox3.TabIndex = 35;
            // 
            // DATA_ELabel
            // 
            this.DATA_ELabel.Location = new System.Drawing.Point(12, 501);
            this.DATA_ELabel.Name = "DATA_ELabel";
            this.DATA_ELabel.Size = new System.Drawing.Size(150, 17);
            this.DATA_ELabel.Text = "Дата окончания";
            // 
            // DATA_EFIESDateBox3
            // 
            this.DATA_EFIESDateBox3.Location = new System.Drawing.Point(170, 498);
            this.DATA_EFIESDateBox3.Name = "DATA_EFIESDateBox3";
            this.DATA_EFIESDateBox3.Size = new System.Drawing.Size(310, 23);
            this.DATA_EFIESDateBox3.TabIndex = 37;
            // 
            // WWWLabel
            // 
            this.WWWLabel.Location = new System.Drawing.Point(12, 528);
            this.WWWLabel.Name = "WWWLabel";
            this.WWWLabel.Size = new System.Drawing.Size(150, 17);
            this.WWWLabel.Text = "Сайт";
            // 
            // WWWDbcTextBox
            // 
            this.WWWDbcTextBox.Location = new System.Drawing.Point(170, 525);
            this.WWWDbcTextBox.Name = "WWWDbcTextBox";
            this.WWWDbcTextBox.Size = new System.Drawing.Size(310, 23);
            this.WWWDbcTextBox.TabIndex = 39;
            this.WWWDbcTextBox.DataPath = "WWW";
            // 
            // D_BEGINLabel
            // 
            this.D_BEGINLabel.Location = new System.Drawing.Point(12, 555);
            this.D_BEGINLabel.Name = "D_BEGINLabel";
            this.D_BEGINLabel.Size = new System.Drawing.Size(150, 17);
            this.D_BEGINLabel.Text = "Дата начала";
            // 
            // D_BEGINFIESDateBox3
            // 
            this.D_BEGINFIESDateBox3.Location = new System.Drawing.Point(170, 552);
            this.D_BEGINFIESDateBox3.Name = "D_BEGINFIESDateBox3";
            this.D_BEGINFIESDateBox3.Size = new System.Drawing.Size(310, 23);
            this.D_BEGINFIESDateBox3.TabIndex = 41;
            // 
            // D_ENDLabel
            // 
            this.D_ENDLabel.Location = new System.Drawing.Point(12, 582);
            this.D_ENDLabel.Name = "D_ENDLabel";
            this.D_ENDLabel.Size = new System.Drawing.Size(150, 17);
            this.D_ENDLabel.Text = "Дата окончания";
            // 
            // D_ENDFIESDateBox3
            // 
            this.D_ENDFIESDateBox3.Location = new System.Drawing.Point(170, 579);
            this.D_ENDFIESDateBox3.Name = "D_ENDFIESDateBox3";
            this.D_ENDFIESDateBox3.Size = new System.Drawing.Size(310, 23);
            this.D_ENDFIESDateBox3.TabIndex = 43;
            // 
            // NAME_ELabel
            // 
            this.NAME_ELabel.Location = new System.Drawing.Point(12, 609);
            this.NAME_ELabel.Name = "NAME_ELabel";
            this.NAME_ELabel.Size = new System.Drawing.Size(150, 17);
            this.NAME_ELabel.Text = "Наименование (англ.)";
            // 
            // NAME_EDbcTextBox
            // 
            this.NAME_EDbcTextBox.Location = new System.Drawing.Point(170, 606);
            this.NAME_EDbcTextBox.Name = "NAME_EDbcTextBox";
            this.NAME_EDbcTextBox.Size = new System.Drawing.Size(310, 23);
            this.NAME_EDbcTextBox.TabIndex = 45;
            this.NAME_EDbcTextBox.DataPath = "NAME_E";
            // 
            // DUVEDLabel
            // 
            this.DUVEDLabel.Location = new System.Drawing.Point(12, 636);
            this.DUVEDLabel.Name = "DUVEDLabel";
            this.DUVEDLabel.Size = new System.Drawing.Size(150, 17);
            this.DUVEDLabel.Text = "Дата уведомления";
            // 
            // DUVEDFIESDateBox3
            // 
            this.DUVEDFIESDateBox3.Location = new System.Drawing.Point(170, 633);
            this.DUVEDFIESDateBox3.Name = "DUVEDFIESDateBox3";
            this.DUVEDFIESDateBox3.Size = new System.Drawing.Size(310, 23);
            this.DUVEDFIESDateBox3.TabIndex = 47;
            // 
            // D_EDITLabel
            // 
            this.D_EDITLabel.Location = new System.Drawing.Point(12, 663);
            this.D_EDITLabel.Name = "D_EDITLabel";
            this.D_EDITLabel.Size = new System.Drawing.Size(150, 17);
            this.D_EDITLabel.Text = "Дата изменения";
            // 
            // D_EDITFIESDateBox3
            // 
            this.D_EDITFIESDateBox3.Location = new System.Drawing.Point(170, 660);
            this.D_EDITFIESDateBox3.Name = "D_EDITFIESDateBox3";
            this.D_EDITFIESDateBox3.Size = new System.Drawing.Size(310, 23);
            this.D_EDITFIESDateBox3.TabIndex = 49;
            // 
            // INDEX_FLabel
            // 
            this.INDEX_FLabel.Location = new System.Drawing.Point(12, 690);
            this.INDEX_FLabel.Name = "INDEX_FLabel";
            this.INDEX_FLabel.Size = new System.Drawing.Size(150, 17);
            this.INDEX_FLabel.Text = "Индекс (факт.)";
            // 
            // INDEX_FDbcTextBox
            // 
            this.INDEX_FDbcTextBox.Location = new System.Drawing.Point(170, 687);
            this.INDEX_FDbcTextBox.Name = "INDEX_FDbcTextBox";
            this.INDEX_FDbcTextBox.Size = new System.Drawing.Size(310, 23);
            this.INDEX_FDbcTextBox.TabIndex = 51;
            this.INDEX_FDbcTextBox.DataPath = "INDEX_F";
            // 
            // ADDR_FLabel
            // 
            this.ADDR_FLabel.Location = new System.Drawing.Point(12, 717);
            this.ADDR_FLabel.Name = "ADDR_FLabel";
            this.ADDR_FLabel.Size = new System.Drawing.Size(150, 17);
            this.ADDR_FLabel.Text = "Фактический адрес";
            // 
            // ADDR_FDbcTextBox
            // 
            this.ADDR_FDbcTextBox.Location = new System.Drawing.Point(170, 714);
            this.ADDR_FDbcTextBox.Name = "ADDR_FDbcTextBox";
            this.ADDR_FDbcTextBox.Size = new System.Drawing.Size(310, 23);
            this.ADDR_FDbcTextBox.TabIndex = 53;
            this.ADDR_FDbcTextBox.DataPath = "ADDR_F";
            // 
            // NAL_PLabel
            // 
            this.NAL_PLabel.Location = new System.Drawing.Point(12, 744);
            this.NAL_PLabel.Name = "NAL_PLabel";
            this.NAL_PLabel.Size = new System.Drawing.Size(150, 17);
            this.NAL_PLabel.Text = "Налоговый признак";
            // 
            // NAL_PDbcTextBox
            // 
            this.NAL_PDbcTextBox.Location = new System.Drawing.Point(170, 741);
            this.NAL_PDbcTextBox.Name = "NAL_PDbcTextBox";
            this.NAL_PDbcTextBox.Size = new System.Drawing.Size(310, 23);
            this.NAL_PDbcTextBox.TabIndex = 55;
            this.NAL_PDbcTextBox.DataPath = "NAL_P";
            // 
            // KOL_ZLLabel
            // 
            this.KOL_ZLLabel.Location = new System.Drawing.Point(12, 771);
            this.KOL_ZLLabel.Name = "KOL_ZLLabel";
            this.KOL_ZLLabel.Size = new System.Drawing.Size(150, 17);
            this.KOL_ZLLabel.Text = "Число застрахованных";
            // 
            // KOL_ZLFIESNumBox
            // 
            this.KOL_ZLFIESNumBox.Location = new System.Drawing.Point(170, 768);
            this.KOL_ZLFIESNumBox.Name = "KOL_ZLFIESNumBox";
            this.KOL_ZLFIESNumBox.Size = new System.Drawing.Size(310, 23);
            this.KOL_ZLFIESNumBox.TabIndex = 57;
            this.KOL_ZLFIESNumBox.DataPath = "KOL_ZL";
            // 
            // IsActivedbcCheckBox
            // 
            this.IsActivedbcCheckBox.Location = new System.Drawing.Point(170, 795);
            this.IsActivedbcCheckBox.Name = "IsActivedbcCheckBox";
            this.IsActivedbcCheckBox.Size = new System.Drawing.Size(310, 23);
            this.IsActivedbcCheckBox.TabIndex = 58;
            this.IsActivedbcCheckBox.Text = "Действует";
            this.IsActivedbcCheckBox.DataPath = "IsActive";
            // 
            // label1
            // 
            this.label1.Location = new System.Drawing.Point(12, 825);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(150, 17);
            this.label1.Text = "ФИО (дат.)";
            // 
            // ShortFIODativeDbcTextBox
            // 
            this.ShortFIODativeDbcTextBox.Location = new System.Drawing.Point(170, 822);
            this.ShortFIODativeDbcTextBox.Name = "ShortFIODativeDbcTextBox";
            this.ShortFIODativeDbcTextBox.Size = new System.Drawing.Size(310, 23);
            this.ShortFIODativeDbcTextBox.TabIndex = 60;
            this.ShortFIODativeDbcTextBox.DataPath = "ShortFIODative";
            // 
            // label9
            // 
            this.label9.Location = new System.Drawing.Point(12, 852);
            this.label9.Name = "label9";
            this.label9.Size = new System.Drawing.Size(150, 17);
            this.label9.Text = "Свободная форма";
            // 
            // FreeFormTextBox
            // 
            this.FreeFormTextBox.Location = new System.Drawing.Point(170, 849);
            this.FreeFormTextBox.Name = "FreeFormTextBox";
            this.FreeFormTextBox.Size = new System.Drawing.Size(310, 23);
            this.FreeFormTextBox.TabIndex = 62;
            this.FreeFormTextBox.DataPath = "NAM_SMFF";
            // 
            // SMOCode_label
            // 
            this.SMOCode_label.Location = new System.Drawing.Point(12, 879);
            this.SMOCode_label.Name = "SMOCode_label";
            this.SMOCode_label.Size = new System.Drawing.Size(150, 17);
            this.SMOCode_label.Text = "Код СМО";
            // 
            // SMOCodeDbcTextBox
            // 
            this.SMOCodeDbcTextBox.Location = new System.Drawing.Point(170, 876);
            this.SMOCodeDbcTextBox.Name = "SMOCodeDbcTextBox";
            this.SMOCodeDbcTextBox.Size = new System.Drawing.Size(310, 23);
            this.SMOCodeDbcTextBox.TabIndex = 64;
            this.SMOCodeDbcTextBox.DataPath = "SMOCOD";
            // 
            // F002SmoForm
            // 
            this.ClientSize = new System.Drawing.Size(492, 949);
            this.Controls.Add(this.TF_OKATOLabel);
            this.Controls.Add(this.TF_OKATODbcTextBox);
            this.Controls.Add(this.NAM_SMOPLabel);
            this.Controls.Add(this.NAM_SMOPDbcTextBox);
            this.Controls.Add(this.NAM_SMOKLabel);
            this.Controls.Add(this.NAM_SMOKDbcTextBox);
            this.Controls.Add(this.INNLabel);
            this.Controls.Add(this.INNDbcTextBox);
            this.Controls.Add(this.OGRNLabel);
            this.Controls.Add(this.OGRNDbcTextBox);
            this.Controls.Add(this.KPPLabel);
            this.Controls.Add(this.KPPDbcTextBox);
            this.Controls.Add(this.INDEX_JLabel);
            this.Controls.Add(this.INDEX_JDbcTextBox);
            this.Controls.Add(this.ADDR_JLabel);
            this.Controls.Add(this.ADDR_JDbcTextBox);
            this.Controls.Add(this.OKOPFLabel);
            this.Controls.Add(this.OKOPFFIESLinkBox);
            this.Controls.Add(this.ORGLabel);
            this.Controls.Add(this.ORGDbcComboBoxTbl);
            this.Controls.Add(this.FAM_RUKLabel);
            this.Controls.Add(this.FAM_RUKDbcTextBox);
            this.Controls.Add(this.IM_RUKLabel);
            this.Controls.Add(this.IM_RUKDbcTextBox);
            this.Controls.Add(this.OT_RUKLabel);
            this.Controls.Add(this.OT_RUKDbcTextBox);
            this.Controls.Add(this.PHONELabel);
            this.Controls.Add(this.PHONEDbcTextBox);
            this.Controls.Add(this.FAXLabel);
            this.Controls.Add(this.FAXDbcTextBox);
            this.Controls.Add(this.E_MAILLabel);
            this.Controls.Add(this.E_MAILDbcTextBox);
            this.Controls.Add(this.N_DOCLabel);
            this.Controls.Add(this.N_DOCDbcTextBox);
            this.Controls.Add(this.D_STARTLabel);
            this.Controls.Add(this.D_STARTFIESDateBox3);
            this.Controls.Add(this.DATA_ELabel);
            this.Controls.Add(this.DATA_EFIESDateBox3);
            this.Controls.Add(this.WWWLabel);
            this.Controls.Add(this.WWWDbcTextBox);
            this.Controls.Add(this.D_BEGINLabel);
            this.Controls.Add(this.D_BEGINFIESDateBox3);
            this.Controls.Add(this.D_ENDLabel);
            this.Controls.Add(this.D_ENDFIESDateBox3);
            this.Controls.Add(this.NAME_ELabel);
            this.Controls.Add(this.NAME_EDbcTextBox);
            this.Controls.Add(this.DUVEDLabel);
            this.Controls.Add(this.DUVEDFIESDateBox3);
            this.Controls.Add(this.D_EDITLabel);
            this.Controls.Add(this.D_EDITFIESDateBox3);
            this.Controls.Add(this.INDEX_FLabel);
            this.Controls.Add(this.INDEX_FDbcTextBox);
            this.Controls.Add(this.ADDR_FLabel);
            this.Controls.Add(this.ADDR_FDbcTextBox);
            this.Controls.Add(this.NAL_PLabel);
            this.Controls.Add(this.NAL_PDbcTextBox);
            this.Controls.Add(this.KOL_ZLLabel);
            this.Controls.Add(this.KOL_ZLFIESNumBox);
            this.Controls.Add(this.IsActivedbcCheckBox);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.ShortFIODativeDbcTextBox);
            this.Controls.Add(this.label9);
            this.Controls.Add(this.FreeFormTextBox);
            this.Controls.Add(this.SMOCode_label);
            this.Controls.Add(this.SMOCodeDbcTextBox);
            this.Name = "F002SmoForm";
            this.Text = "Страховая медицинская организация";
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
