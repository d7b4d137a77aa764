using System;
using System.Collections.Generic;
using DevExpress.XtraGrid.Views.BandedGrid;

namespace FIES.Client
{
    [VCLib.Patterns.Client.DataEntryForm.DataForm("FIES.TP_FIN_GROUP")]
    partial class TpFinGroupForm
    {
        public TpFinGroupForm()
        {
            _runtimeProxyTypes = new Dictionary<Type, Type>();
            valueColumns = new List<BandedGridColumn>();
            sourcelist = new List<object>();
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
            this.controller = new DevExpress.Utils.ToolTipController();
            this.panel2 = new System.Windows.Forms.Panel();
            this.PlanPeriodLabel = new System.Windows.Forms.Label();
            this.PlanPeriodVCLibLinkBox = new PriteTra.UI.VCLibLinkBox();
            this.TpDateLabel = new System.Windows.Forms.Label();
            this.TpDateVCLibDateBox = new PriteTra.UI.VCLibDateBox();
            this.DescrLabel = new System.Windows.Forms.Label();
            this.DescrDbcTextBox = new PriteTra.UI.DbcTextBox();
            this.PeopleCountLabel = new System.Windows.Forms.Label();
            this.basetarifFIESNumBox = new PriteTra.UI.FIESNumBox();
            this.baseTarifCalctextBox = new System.Windows.Forms.TextBox();
            this.pclbl = new System.Windows.Forms.Label();
            this.pcNumBox = new PriteTra.UI.FIESNumBox();
            this.grCountlbl = new System.Windows.Forms.Label();
            this.grCountNumBox = new PriteTra.UI.FIESNumBox();
            this.label4 = new System.Windows.Forms.Label();
            this.label5 = new System.Windows.Forms.Label();
            this.pnBasePC = new PriteTra.UI.DbcTextBox();
            this.editStartCoefs = new System.Windows.Forms.LinkLabel();
            this.printButton = new System.Windows.Forms.Button();
            this.groupBox1 = new System.Windows.Forms.GroupBox();
            this.label1 = new System.Windows.Forms.Label();
            this.sumalltextBox = new PriteTra.UI.FIESNumBox();
            this.label2 = new System.Windows.Forms.Label();
            this.sumalldxtextBox = new PriteTra.UI.FIESNumBox();
            this.label3 = new System.Windows.Forms.Label();
            this.sumallcalctextBox = new PriteTra.UI.FIESNumBox();
            this.newPlanWarningLabel = new System.Windows.Forms.Label();
            this.panel1 = new DevExpress.XtraBars.Navigation.NavigationPane();
            this.tarifPage = new DevExpress.XtraBars.Navigation.NavigationPage();
            this.tarifgctrl = new DevExpress.XtraGrid.FIESGridControl();
            this.advBandedGridView1 = new DevExpress.XtraGrid.Views.BandedGrid.AdvBandedGridView();
            this.gridBand6 = new DevExpress.XtraGrid.Views.BandedGrid.GridBand();
            this.nameColumn = new DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn();
            this.gridBand5 = new DevExpress.XtraGrid.Views.BandedGrid.GridBand();
            this.alltarifsBand = new DevExpress.XtraGrid.Views.BandedGrid.GridBand();
            this.repositoryItemButtonEdit2 = new DevExpress.XtraEditors.Repository.RepositoryItemButtonEdit();
            this.repositoryItemButtonEdit3 = new DevExpress.XtraEditors.Repository.RepositoryItemButtonEdit();
            this.repositoryItemButtonEdit4 = new DevExpress.XtraEditors.Repository.RepositoryItemButtonEdit();
            this.repositoryItemMemoExEdit2 = new DevExpress.XtraEditors.Repository.RepositoryItemMemoExEdit();
            this.repositoryItemRichTextEdit1 = new DevExpress.XtraEditors.Repository.RepositoryItemRichTextEdit();
            this.repositoryItemCalcEdit1 = new DevExpress.XtraEditors.Repository.RepositoryItemCalcEdit();
            this.gctrl = new DevExpress.XtraGrid.FIESGridControl();
            this.mainGridView = new DevExpress.XtraGrid.Views.BandedGrid.AdvBandedGridView();
            this.categoryBand = new DevExpress.XtraGrid.Views.BandedGrid.GridBand();
            this.gridBand1 = new DevExpress.XtraGrid.Views.BandedGrid.GridBand();
            this.groupBandedGridColumn = new DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn();
            this.countBand = new DevExpress.XtraGrid.Views.BandedGrid.GridBand();
            this.tarifsBand = new DevExpress.XtraGrid.Views.BandedGrid.GridBand();
            this.coefsBand = new DevExpress.XtraGrid.Views.BandedGrid.GridBand();
            this.itogBand = new DevExpress.XtraGrid.Views.BandedGrid.GridBand();
            this.commentgridBand = new DevExpress.XtraGrid.Views.BandedGrid.GridBand();
            this.monthBand = new DevExpress.XtraGrid.Views.BandedGrid.GridBand();
            this.repositoryItemButtonEdit1 = new DevExpress.XtraEditors.Repository.RepositoryItemButtonEdit();
            this.actionButtonEdit = new DevExpress.XtraEditors.Repository.RepositoryItemButtonEdit();
            this.mzActionsButtons = new DevExpress.XtraEditors.Repository.RepositoryItemButtonEdit();
            this.repositoryItemMemoExEdit1 = new DevExpress.XtraEditors.Repository.RepositoryItemMemoExEdit();
            this.riCalcEdit = new DevExpress.XtraEditors.Repository.RepositoryItemRichTextEdit();
            this.calcEdit = new DevExpress.XtraEditors.Repository.RepositoryItemCalcEdit();
            this.coefsPage = new DevExpress.XtraBars.Navigation.NavigationPage();
            this.tree = new DevExpress.XtraTreeList.TreeList();
            this.Name1 = new DevExpress.XtraTreeList.Columns.TreeListColumn();
            this.coeffColumn = new DevExpress.XtraTreeList.Columns.TreeListColumn();
            this.repositoryItemTextEdit1 = new DevExpress.XtraEditors.Repository.RepositoryItemTextEdit();
            this.panel2.SuspendLayout();
            this.groupBox1.SuspendLayout();
            this.panel1.SuspendLayout();
            this.tarifPage.SuspendLayout();
            this.coefsPage.SuspendLayout();
            this.SuspendLayout();
            // 
            // PlanPeriodLabel
            // 
            this.PlanPeriodLabel.Location = new System.Drawing.Point(12, 15);
            this.PlanPeriodLabel.Name = "PlanPeriodLabel";
            this.PlanPeriodLabel.Size = new System.Drawing.Size(150, 17);
            this.PlanPeriodLabel.Text = "Плановый период";
            // 
            // PlanPeriodVCLibLinkBox
            // 
            this.PlanPeriodVCLibLinkBox.Location = new System.Drawing.Point(170, 12);
            this.PlanPeriodVCLibLinkBox.Name = "PlanPeriodVCLibLinkBox";
            this.PlanPeriodVCLibLinkBox.Size = new System.Drawing.Size(250, 23);
            this.PlanPeriodVCLibLinkBox.TabIndex = 1;
            this.PlanPeriodVCLibLinkBox.DataPath = "TpFin.PlanPeriod";
            // 
            // TpDateLabel
            // 
            this.TpDateLabel.Location = new System.Drawing.Point(12, 42);
            this.TpDateLabel.Name = "TpDateLabel";
            this.TpDateLabel.Size = new System.Drawing.Size(150, 17);
            this.TpDateLabel.Text = "Дата программы";
            // 
            // TpDateVCLibDateBox
            // 
            this.TpDateVCLibDateBox.Location = new System.Drawing.Point(170, 39);
            this.TpDateVCLibDateBox.Name = "TpDateVCLibDateBox";
            this.TpDateVCLibDateBox.Size = new System.Drawing.Size(250, 23);
            this.TpDateVCLibDateBox.TabIndex = 3;
            this.TpDateVCLibDateBox.DataPath = "TpFin.TpDate";
            // 
            // DescrLabel
            // 
            this.DescrLabel.Location = new System.Drawing.Point(12, 69);
            this.DescrLabel.Name = "DescrLabel";
            this.DescrLabel.Size = new System.Drawing.Size(150, 17);
            this.DescrLabel.Text = "Типы финансирования";
            // 
            // DescrDbcTextBox
            // 
            this.DescrDbcTextBox.Location = new System.Drawing.Point(170, 66);
            this.DescrDbcTextBox.Name = "DescrDbcTextBox";
            this.DescrDbcTextBox.Size = new System.Drawing.Size(250, 23);
            this.DescrDbcTextBox.TabIndex = 5;
            this.DescrDbcTextBox.DataPath = "TpFinTypesText";
            // 
            // PeopleCountLabel
            // 
            this.PeopleCountLabel.Location = new System.Drawing.Point(12, 96);
            this.PeopleCountLabel.Name = "PeopleCountLabel";
            this.PeopleCountLabel.Size = new System.Drawing.Size(150, 17);
            this.PeopleCountLabel.Text = "Базовый тариф";
            // 
            // basetarifFIESNumBox
            // 
            this.basetarifFIESNumBox.Location = new System.Drawing.Point(170, 93);
            this.basetarifFIESNumBox.Name = "basetarifFIESNumBox";
            this.basetarifFIESNumBox.Size = new System.Drawing.Size(120, 23);
            this.basetarifFIESNumBox.TabIndex = 7;
            this.basetarifFIESNumBox.DataPath = "BaseTariff";
            // 
            // baseTarifCalctextBox
            // 
            this.baseTarifCalctextBox.Location = new System.Drawing.Point(170, 120);
            this.baseTarifCalctextBox.Name = "baseTarifCalctextBox";
            this.baseTarifCalctextBox.ReadOnly = true;
            this.baseTarifCalctextBox.Size = new System.Drawing.Size(120, 23);
            this.baseTarifCalctextBox.TabIndex = 8;
            // 
            // pclbl
            // 
            this.pclbl.Location = new System.Drawing.Point(440, 15);
            this.pclbl.Name = "pclbl";
            this.pclbl.Size = new System.Drawing.Size(180, 17);
            this.pclbl.Text = "Численность населения";
            // 
            // pcNumBox
            // 
            this.pcNumBox.IsInteger = true;
            this.pcNumBox.Location = new System.Drawing.Point(625, 12);
            this.pcNumBox.Name = "pcNumBox";
            this.pcNumBox.Size = new System.Drawing.Size(120, 23);
            this.pcNumBox.TabIndex = 10;
            this.pcNumBox.DataPath = "TpFin.PeopleCount";
            // 
            // grCountlbl
            // 
            this.grCountlbl.Location = new System.Drawing.Point(440, 42);
            this.grCountlbl.Name = "grCountlbl";
            this.grCountlbl.Size = new System.Drawing.Size(180, 17);
            this.grCountlbl.Text = "Количество мероприятий";
            // 
            // grCountNumBox
            // 
            this.grCountNumBox.IsInteger = true;
            this.grCountNumBox.Location = new System.Drawing.Point(625, 39);
            this.grCountNumBox.Name = "grCountNumBox";
            this.grCountNumBox.Size = new System.Drawing.Size(120, 23);
            this.grCountNumBox.TabIndex = 12;
            this.grCountNumBox.DataPath = "SoulCDintCount";
            // 
            // label4
            // 
            this.label4.Location = new System.Drawing.Point(12, 123);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(150, 17);
            this.label4.Text = "Расчётный тариф";
            // 
            // label5
            // 
            this.label5.Location = new System.Drawing.Point(440, 69);
            this.label5.Name = "label5";
            this.label5.Size = new System.Drawing.Size(180, 17);
            this.label5.Text = "Базовый норматив";
            // 
            // pnBasePC
            // 
            this.pnBasePC.Location = new System.Drawing.Point(625, 66);
            this.pnBasePC.Name = "pnBasePC";
            this.pnBasePC.Size = new System.Drawing.Size(120, 23);
            this.pnBasePC.TabIndex = 14;
            this.pnBasePC.DataPath = "PnBasPk";
            // 
            // editStartCoefs
            // 
            this.editStartCoefs.Location = new System.Drawing.Point(440, 96);
            this.editStartCoefs.Name = "editStartCoefs";
            this.editStartCoefs.Size = new System.Drawing.Size(200, 17);
            this.editStartCoefs.TabIndex = 15;
            this.editStartCoefs.TabStop = true;
            this.editStartCoefs.Text = "Начальные коэффициенты";
            // 
            // printButton
            // 
            this.printButton.Location = new System.Drawing.Point(660, 92);
            this.printButton.Name = "printButton";
            this.printButton.Size = new System.Drawing.Size(85, 25);
            this.printButton.TabIndex = 16;
            this.printButton.Text = "Печать";
            this.printButton.UseVisualStyleBackColor = true;
            // 
            // label1
            // 
            this.label1.Location = new System.Drawing.Point(8, 22);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(110, 17);
            this.label1.Text = "Итого";
            // 
            // sumalltextBox
            // 
            this.sumalltextBox.Location = new System.Drawing.Point(120, 19);
            this.sumalltextBox.Name = "sumalltextBox";
            this.sumalltextBox.ReadOnly = true;
            this.sumalltextBox.Size = new System.Drawing.Size(130, 23);
            this.sumalltextBox.TabIndex = 0;
            this.sumalltextBox.DataPath = "GroupSum";
            // 
            // label2
            // 
            this.label2.Location = new System.Drawing.Point(8, 49);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(110, 17);
            this.label2.Text = "Итого по сетке";
            // 
            // sumalldxtextBox
            // 
            this.sumalldxtextBox.Location = new System.Drawing.Point(120, 46);
            this.sumalldxtextBox.Name = "sumalldxtextBox";
            this.sumalldxtextBox.ReadOnly = true;
            this.sumalldxtextBox.Size = new System.Drawing.Size(130, 23);
            this.sumalldxtextBox.TabIndex = 1;
            this.sumalldxtextBox.DataPath = "FinValue";
            // 
            // label3
            // 
            this.label3.Location = new System.Drawing.Point(8, 76);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(110, 17);
            this.label3.Text = "Итого расчётное";
            // 
            // sumallcalctextBox
            // 
            this.sumallcalctextBox.Location = new System.Drawing.Point(120, 73);
            this.sumallcalctextBox.Name = "sumallcalctextBox";
            this.sumallcalctextBox.ReadOnly = true;
            this.sumallcalctextBox.Size = new System.Drawing.Size(130, 23);
            this.sumallcalctextBox.TabIndex = 2;
            // 
            // groupBox1
            // 
            this.groupBox1.Controls.Add(this.label1);
            this.groupBox1.Controls.Add(this.sumalltextBox);
            this.groupBox1.Controls.Add(this.label2);
            this.groupBox1.Controls.Add(this.sumalldxtextBox);
            this.groupBox1.Controls.Add(this.label3);
            this.groupBox1.Controls.Add(this.sumallcalctextBox);
            this.groupBox1.Location = new System.Drawing.Point(820, 6);
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.Size = new System.Drawing.Size(260, 104);
            this.groupBox1.TabIndex = 17;
            this.groupBox1.TabStop = false;
            this.groupBox1.Text = "Суммы";
            // 
            // newPlanWarningLabel
            // 
            this.newPlanWarningLabel.ForeColor = System.Drawing.Color.Red;
            this.newPlanWarningLabel.Location = new System.Drawing.Point(12, 150);
            this.newPlanWarningLabel.Name = "newPlanWarningLabel";
            this.newPlanWarningLabel.Size = new System.Drawing.Size(733, 17);
            this.newPlanWarningLabel.Text = "Новый план: тарифы и количество ещё не сохранены";
            this.newPlanWarningLabel.Visible = false;
            // 
            // panel2
            // 
            this.panel2.Controls.Add(this.PlanPeriodLabel);
            this.panel2.Controls.Add(this.PlanPeriodVCLibLinkBox);
            this.panel2.Controls.Add(this.TpDateLabel);
            this.panel2.Controls.Add(this.TpDateVCLibDateBox);
            this.panel2.Controls.Add(this.DescrLabel);
            this.panel2.Controls.Add(this.DescrDbcTextBox);
            this.panel2.Controls.Add(this.PeopleCountLabel);
            this.panel2.Controls.Add(this.basetarifFIESNumBox);
            this.panel2.Controls.Add(this.baseTarifCalctextBox);
            this.panel2.Controls.Add(this.pclbl);
            this.panel2.Controls.Add(this.pcNumBox);
            this.panel2.Controls.Add(this.grCountlbl);
            this.panel2.Controls.Add(this.grCountNumBox);
            this.panel2.Controls.Add(this.label4);
            this.panel2.Controls.Add(this.label5);
            this.panel2.Controls.Add(this.pnBasePC);
            this.panel2.Controls.Add(this.editStartCoefs);
            this.panel2.Controls.Add(this.printButton);
            this.panel2.Controls.Add(this.groupBox1);
            this.panel2.Controls.Add(this.newPlanWarningLabel);
            this.panel2.Dock = System.Windows.Forms.DockStyle.Top;
            this.panel2.Name = "panel2";
            this.panel2.Size = new System.Drawing.Size(1100, 172);
            this.panel2.TabIndex = 0;
            // 
            // nameColumn
            // 
            this.nameColumn.Name = "nameColumn";
            this.nameColumn.Text = "Наименование";
            this.nameColumn.Width = 220;
            // 
            // gridBand6
            // 
            this.gridBand6.Caption = "Тариф";
            this.gridBand6.Columns.Add(this.nameColumn);
            // 
            // gridBand5
            // 
            this.gridBand5.Caption = "Категория";
            // 
            // alltarifsBand
            // 
            this.alltarifsBand.Caption = "Все тарифы";
            // 
            // advBandedGridView1
            // 
            this.advBandedGridView1.Bands.Add(this.gridBand6);
            this.advBandedGridView1.Bands.Add(this.gridBand5);
            this.advBandedGridView1.Bands.Add(this.alltarifsBand);
            this.advBandedGridView1.GridControl = this.tarifgctrl;
            // 
            // tarifgctrl
            // 
            this.tarifgctrl.Columns.Add(this.nameColumn);
            this.tarifgctrl.Dock = System.Windows.Forms.DockStyle.Top;
            this.tarifgctrl.Name = "tarifgctrl";
            this.tarifgctrl.Size = new System.Drawing.Size(1100, 160);
            this.tarifgctrl.TabIndex = 0;
            this.tarifgctrl.View = System.Windows.Forms.View.Details;
            // 
            // groupBandedGridColumn
            // 
            this.groupBandedGridColumn.Name = "groupBandedGridColumn";
            this.groupBandedGridColumn.Text = "Группа";
            this.groupBandedGridColumn.Width = 220;
            // 
            // categoryBand
            // 
            this.categoryBand.Caption = "Категория";
            // 
            // gridBand1
            // 
            this.gridBand1.Caption = "Группа";
            this.gridBand1.Columns.Add(this.groupBandedGridColumn);
            // 
            // countBand
            // 
            this.countBand.Caption = "Количество";
            // 
            // tarifsBand
            // 
            this.tarifsBand.Caption = "Тарифы";
            // 
            // coefsBand
            // 
            this.coefsBand.Caption = "Коэффициенты";
            // 
            // itogBand
            // 
            this.itogBand.Caption = "Итого";
            // 
            // commentgridBand
            // 
            this.commentgridBand.Caption = "Комментарий";
            // 
            // monthBand
            // 
            this.monthBand.Caption = "Месяцы";
            // 
            // mainGridView
            // 
            this.mainGridView.Bands.Add(this.categoryBand);
            this.mainGridView.Bands.Add(this.gridBand1);
            this.mainGridView.Bands.Add(this.countBand);
            this.mainGridView.Bands.Add(this.tarifsBand);
            this.mainGridView.Bands.Add(this.coefsBand);
            this.mainGridView.Bands.Add(this.itogBand);
            this.mainGridView.Bands.Add(this.commentgridBand);
            this.mainGridView.Bands.Add(this.monthBand);
            this.mainGridView.GridControl = this.gctrl;
            // 
            // gctrl
            // 
            this.gctrl.Columns.Add(this.groupBandedGridColumn);
            this.gctrl.Dock = System.Windows.Forms.DockStyle.Fill;
            this.gctrl.Name = "gctrl";
            this.gctrl.TabIndex = 1;
            this.gctrl.View = System.Windows.Forms.View.Details;
            // 
            // tarifPage
            // 
            this.tarifPage.Caption = "Тарифы";
            this.tarifPage.Controls.Add(this.gctrl);
            this.tarifPage.Controls.Add(this.tarifgctrl);
            this.tarifPage.Name = "tarifPage";
            // 
            // Name1
            // 
            this.Name1.Text = "Наименование";
            this.Name1.Width = 300;
            // 
            // coeffColumn
            // 
            this.coeffColumn.Text = "Коэффициент";
            this.coeffColumn.Width = 120;
            // 
            // tree
            // 
            this.tree.Columns.Add(this.Name1);
            this.tree.Columns.Add(this.coeffColumn);
            this.tree.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tree.Name = "tree";
            this.tree.TabIndex = 0;
            // 
            // coefsPage
            // 
            this.coefsPage.Caption = "Коэффициенты";
            this.coefsPage.Controls.Add(this.tree);
            this.coefsPage.Name = "coefsPage";
            // 
            // panel1
            // 
            this.panel1.AddPage(this.tarifPage);
            this.panel1.AddPage(this.coefsPage);
            this.panel1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panel1.Name = "panel1";
            this.panel1.TabIndex = 1;
            // 
            // TpFinGroupForm
            // 
            this.ClientSize = new System.Drawing.Size(1100, 640);
            this.Controls.Add(this.panel1);
            this.Controls.Add(this.panel2);
            this.Name = "TpFinGroupForm";
            this.Text = "Группа программы";
            this.panel2.ResumeLayout(false);
            this.groupBox1.ResumeLayout(false);
            this.tarifPage.ResumeLayout(false);
            this.coefsPage.ResumeLayout(false);
            this.panel1.ResumeLayout(false);
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
