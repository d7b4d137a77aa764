using System;
using System.Collections.Generic;
using System.Windows.Forms;
using DevExpress.XtraGrid.Views.BandedGrid;

namespace FIES.Client
{
    [VCLib.Patterns.Client.DataEntryForm.DataForm("FIES.MEETING_PROTOCOL")]
    partial class BaseMeetingProtocolForm
    {
        public BaseMeetingProtocolForm()
        {
            _runtimeProxyTypes = new Dictionary<Type, Type>();
            boxes = new Dictionary<Guid, CheckBox>();
            sourcelist = new List<object>();
            valueColumns = new List<BandedGridColumn>();
            _planItems = new Dictionary<FiesPlanItems.PathSegments, MeetingProtocols.MeetingProtocolEntity>();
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
            this.toolTip1 = new System.Windows.Forms.ToolTip(this.components);
            this.imageList1 = new System.Windows.Forms.ImageList(this.components);
            this.menuStrip1 = new System.Windows.Forms.MenuStrip();
            this.toolStripMenuItem1 = new System.Windows.Forms.ToolStripMenuItem();
            this.fixStripMenu = new System.Windows.Forms.ToolStripMenuItem();
            this.addPercMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.delPercMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.panel1 = new System.Windows.Forms.Panel();
            this.NumberLabel = new System.Windows.Forms.Label();
            this.NumberDbcTextBox = new PriteTra.UI.DbcTextBox();
            this.MeetingDateLabel = new System.Windows.Forms.Label();
            this.MeetingDateVCLibDateBox = new PriteTra.UI.VCLibDateBox();
            this.PlanPeriodLabel = new System.Windows.Forms.Label();
            this.PlanPeriodVCLibLinkBox = new PriteTra.UI.VCLibLinkBox();
            this.IsSignDbcCheckBox = new PriteTra.UI.DbcCheckBox();
            this.printButton = new System.Windows.Forms.Button();
            this.DelLinkLabel = new System.Windows.Forms.LinkLabel();
            this.tabControl1 = new System.Windows.Forms.TabControl();
            this.MosOrRequestsTabPage = new System.Windows.Forms.TabPage();
            this.panel2 = new System.Windows.Forms.Panel();
            this.requestAddLL = new System.Windows.Forms.LinkLabel();
            this.requestDelLL = new System.Windows.Forms.LinkLabel();
            this.RequestsInProtocolDbcListView2 = new FIES.Client.DbcListView2();
            this.tabPage2 = new System.Windows.Forms.TabPage();
            this.panel3 = new System.Windows.Forms.Panel();
            this.memberAddLL = new System.Windows.Forms.LinkLabel();
            this.memberDelLL = new System.Windows.Forms.LinkLabel();
            this.ProtocolMembersDbcListView2 = new FIES.Client.DbcListView2();
            this.tabPage3 = new System.Windows.Forms.TabPage();
            this.resolvesListView = new PriteTra.UI.ObjectsListView();
            this.MoCodeColumnHeader = new System.Windows.Forms.ColumnHeader();
            this.MoOrRequestColumn = new System.Windows.Forms.ColumnHeader();
            this.smoCodeColumn = new System.Windows.Forms.ColumnHeader();
            this.smoColumn = new System.Windows.Forms.ColumnHeader();
            this.subprogramColumn = new System.Windows.Forms.ColumnHeader();
            this.parameterGroupColumn = new System.Windows.Forms.ColumnHeader();
            this.parametrColumn = new System.Windows.Forms.ColumnHeader();
            this.periodSectionColumn = new System.Windows.Forms.ColumnHeader();
            this.oldValueColumn = new System.Windows.Forms.ColumnHeader();
            this.valueColumn = new System.Windows.Forms.ColumnHeader();
            this.tabPage4 = new System.Windows.Forms.TabPage();
            this.tableLayoutPanel1 = new System.Windows.Forms.TableLayoutPanel();
            this.checkBoxPanel = new System.Windows.Forms.FlowLayoutPanel();
            this.parametrRB = new System.Windows.Forms.CheckBox();
            this.groupRB = new System.Windows.Forms.CheckBox();
            this.monthRB = new System.Windows.Forms.CheckBox();
            this.yearRB = new System.Windows.Forms.CheckBox();
            this.ShowActivePlanCheckBox = new System.Windows.Forms.CheckBox();
            this.refreshButton = new System.Windows.Forms.Button();
            this.panel4 = new System.Windows.Forms.Panel();
            this.countRadioButton = new System.Windows.Forms.RadioButton();
            this.moneyRadioButton = new System.Windows.Forms.RadioButton();
            this.gctrl = new DevExpress.XtraGrid.FIESGridControl();
            this.mainGridView = new DevExpress.XtraGrid.Views.BandedGrid.AdvBandedGridView();
            this.categoryBand = new DevExpress.XtraGrid.Views.BandedGrid.GridBand();
            this.valuesBand = new DevExpress.XtraGrid.Views.BandedGrid.GridBand();
            this.commentgridBand = new DevExpress.XtraGrid.Views.BandedGrid.GridBand();
            this.bandedGridView1 = new DevExpress.XtraGrid.Views.BandedGrid.BandedGridView();
            this.gridBand1 = new DevExpress.XtraGrid.Views.BandedGrid.GridBand();
            this.gridBand2 = new DevExpress.XtraGrid.Views.BandedGrid.GridBand();
            this.gridBand3 = new DevExpress.XtraGrid.Views.BandedGrid.GridBand();
            this.repositoryItemButtonEdit1 = new DevExpress.XtraEditors.Repository.RepositoryItemButtonEdit();
            this.actionButtonEdit = new DevExpress.XtraEditors.Repository.RepositoryItemButtonEdit();
            this.mzActionsButtons = new DevExpress.XtraEditors.Repository.RepositoryItemButtonEdit();
            this.repositoryItemMemoExEdit1 = new DevExpress.XtraEditors.Repository.RepositoryItemMemoExEdit();
            this.riCalcEdit = new DevExpress.XtraEditors.Repository.RepositoryItemRichTextEdit();
            this.calcEdit = new DevExpress.XtraEditors.Repository.RepositoryItemCalcEdit();
            this.tabPage1 = new System.Windows.Forms.TabPage();
            this.panel9 = new System.Windows.Forms.Panel();
            this.addrulelinkLabel = new System.Windows.Forms.LinkLabel();
            this.delrulelinkLabel = new System.Windows.Forms.LinkLabel();
            this.rulesdbcListView = new FIES.Client.DbcListView2();
            this.menuStrip1.SuspendLayout();
            this.panel1.SuspendLayout();
            this.tabControl1.SuspendLayout();
            this.SuspendLayout();
            // 
            // menuStrip1
            // 
            this.toolStripMenuItem1.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] { this.fixStripMenu, this.addPercMenuItem, this.delPercMenuItem });
            this.toolStripMenuItem1.Name = "toolStripMenuItem1";
            this.toolStripMenuItem1.Text = "Решения";
            this.fixStripMenu.Name = "fixStripMenu";
            this.fixStripMenu.Text = "Зафиксировать";
            this.addPercMenuItem.Name = "addPercMenuItem";
            this.addPercMenuItem.Text = "Добавить процент";
            this.delPercMenuItem.Name = "delPercMenuItem";
            this.delPercMenuItem.Text = "Удалить процент";
            this.menuStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] { this.toolStripMenuItem1 });
            this.menuStrip1.Name = "menuStrip1";
            this.menuStrip1.TabIndex = 0;
            // 
            // NumberLabel
            // 
            this.NumberLabel.Location = new System.Drawing.Point(12, 12);
            this.NumberLabel.Name = "NumberLabel";
            this.NumberLabel.Size = new System.Drawing.Size(60, 17);
            this.NumberLabel.Text = "Номер";
            // 
            // NumberDbcTextBox
            // 
            this.NumberDbcTextBox.Location = new System.Drawing.Point(76, 9);
            this.NumberDbcTextBox.Name = "NumberDbcTextBox";
            this.NumberDbcTextBox.Size = new System.Drawing.Size(90, 23);
            this.NumberDbcTextBox.TabIndex = 1;
            this.NumberDbcTextBox.DataPath = "Number";
            // 
            // MeetingDateLabel
            // 
            this.MeetingDateLabel.Location = new System.Drawing.Point(180, 12);
            this.MeetingDateLabel.Name = "MeetingDateLabel";
            this.MeetingDateLabel.Size = new System.Drawing.Size(100, 17);
            this.MeetingDateLabel.Text = "Дата заседания";
            // 
            // MeetingDateVCLibDateBox
            // 
            this.MeetingDateVCLibDateBox.Location = new System.Drawing.Point(284, 9);
            this.MeetingDateVCLibDateBox.Name = "MeetingDateVCLibDateBox";
            this.MeetingDateVCLibDateBox.Size = new System.Drawing.Size(120, 23);
            this.MeetingDateVCLibDateBox.TabIndex = 2;
            this.MeetingDateVCLibDateBox.DataPath = "MeetingDate";
            // 
            // PlanPeriodLabel
            // 
            this.PlanPeriodLabel.Location = new System.Drawing.Point(12, 42);
            this.PlanPeriodLabel.Name = "PlanPeriodLabel";
            this.PlanPeriodLabel.Size = new System.Drawing.Size(60, 17);
            this.PlanPeriodLabel.Text = "Период";
            // 
            // PlanPeriodVCLibLinkBox
            // 
            this.PlanPeriodVCLibLinkBox.Location = new System.Drawing.Point(76, 39);
            this.PlanPeriodVCLibLinkBox.Name = "PlanPeriodVCLibLinkBox";
            this.PlanPeriodVCLibLinkBox.Size = new System.Drawing.Size(328, 23);
            this.PlanPeriodVCLibLinkBox.TabIndex = 3;
            this.PlanPeriodVCLibLinkBox.DataPath = "PlanPeriod";
            // 
            // IsSignDbcCheckBox
            // 
            this.IsSignDbcCheckBox.Location = new System.Drawing.Point(420, 10);
            this.IsSignDbcCheckBox.Name = "IsSignDbcCheckBox";
            this.IsSignDbcCheckBox.Size = new System.Drawing.Size(120, 21);
            this.IsSignDbcCheckBox.TabIndex = 4;
            this.IsSignDbcCheckBox.Text = "Подписан";
            this.IsSignDbcCheckBox.DataPath = "IsApply";
            // 
            // printButton
            // 
            this.printButton.Location = new System.Drawing.Point(420, 38);
            this.printButton.Name = "printButton";
            this.printButton.Size = new System.Drawing.Size(110, 25);
            this.printButton.TabIndex = 5;
            this.printButton.Text = "Печать";
            this.printButton.UseVisualStyleBackColor = true;
            // 
            // DelLinkLabel
            // 
            this.DelLinkLabel.Location = new System.Drawing.Point(540, 42);
            this.DelLinkLabel.Name = "DelLinkLabel";
            this.DelLinkLabel.Size = new System.Drawing.Size(150, 17);
            this.DelLinkLabel.TabIndex = 6;
            this.DelLinkLabel.Text = "Удалить решения";
            // 
            // panel1
            // 
            this.panel1.Controls.Add(this.NumberLabel);
            this.panel1.Controls.Add(this.NumberDbcTextBox);
            this.panel1.Controls.Add(this.MeetingDateLabel);
            this.panel1.Controls.Add(this.MeetingDateVCLibDateBox);
            this.panel1.Controls.Add(this.PlanPeriodLabel);
            this.panel1.Controls.Add(this.PlanPeriodVCLibLinkBox);
            this.panel1.Controls.Add(this.IsSignDbcCheckBox);
            this.panel1.Controls.Add(this.printButton);
            this.panel1.Controls.Add(this.DelLinkLabel);
            this.panel1.Dock = System.Windows.Forms.DockStyle.Top;
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(900, 72);
            this.panel1.TabIndex = 1;
            // 
            // MosOrRequestsTabPage
            // 
            this.requestAddLL.Location = new System.Drawing.Point(6, 6);
            this.requestAddLL.Name = "requestAddLL";
            this.requestAddLL.Size = new System.Drawing.Size(80, 17);
            this.requestAddLL.Text = "Добавить";
            this.requestDelLL.Location = new System.Drawing.Point(90, 6);
            this.requestDelLL.Name = "requestDelLL";
            this.requestDelLL.Size = new System.Drawing.Size(80, 17);
            this.requestDelLL.Text = "Удалить";
            this.panel2.Controls.Add(this.requestAddLL);
            this.panel2.Controls.Add(this.requestDelLL);
            this.panel2.Dock = System.Windows.Forms.DockStyle.Top;
            this.panel2.Name = "panel2";
            this.panel2.Size = new System.Drawing.Size(892, 28);
            this.RequestsInProtocolDbcListView2.Dock = System.Windows.Forms.DockStyle.Fill;
            this.RequestsInProtocolDbcListView2.Name = "RequestsInProtocolDbcListView2";
            this.MosOrRequestsTabPage.Controls.Add(this.RequestsInProtocolDbcListView2);
            this.MosOrRequestsTabPage.Controls.Add(this.panel2);
            this.MosOrRequestsTabPage.Name = "MosOrRequestsTabPage";
            this.MosOrRequestsTabPage.Text = "МО и заявки";
            // 
            // tabPage2
            // 
            this.memberAddLL.Location = new System.Drawing.Point(6, 6);
            this.memberAddLL.Name = "memberAddLL";
            this.memberAddLL.Size = new System.Drawing.Size(80, 17);
            this.memberAddLL.Text = "Добавить";
            this.memberDelLL.Location = new System.Drawing.Point(90, 6);
            this.memberDelLL.Name = "memberDelLL";
            this.memberDelLL.Size = new System.Drawing.Size(80, 17);
            this.memberDelLL.Text = "Удалить";
            this.panel3.Controls.Add(this.memberAddLL);
            this.panel3.Controls.Add(this.memberDelLL);
            this.panel3.Dock = System.Windows.Forms.DockStyle.Top;
            this.panel3.Name = "panel3";
            this.panel3.Size = new System.Drawing.Size(892, 28);
            this.ProtocolMembersDbcListView2.Columns.Add("Участник", 400).Tag = "MeetingMember";
            this.ProtocolMembersDbcListView2.DataPath = "ProtocolMembers";
            this.ProtocolMembersDbcListView2.Dock = System.Windows.Forms.DockStyle.Fill;
            this.ProtocolMembersDbcListView2.Name = "ProtocolMembersDbcListView2";
            this.tabPage2.Controls.Add(this.ProtocolMembersDbcListView2);
            this.tabPage2.Controls.Add(this.panel3);
            this.tabPage2.Name = "tabPage2";
            this.tabPage2.Text = "Участники";
            // 
            // tabPage3
            // 
            this.MoCodeColumnHeader.Text = "Код МО";
            this.MoCodeColumnHeader.Tag = "MoInProtocol.Mo.MCOD";
            this.MoOrRequestColumn.Text = "МО";
            this.MoOrRequestColumn.Tag = "MoInProtocol.Mo";
            this.smoCodeColumn.Text = "Код СМО";
            this.smoCodeColumn.Tag = "Smo.SMOCOD";
            this.smoColumn.Text = "СМО";
            this.smoColumn.Tag = "Smo";
            this.subprogramColumn.Text = "Подпрограмма";
            this.subprogramColumn.Tag = "Subprogramm";
            this.parameterGroupColumn.Text = "Группа параметров";
            this.parameterGroupColumn.Tag = "ParameterGroup";
            this.parametrColumn.Text = "Параметр";
            this.parametrColumn.Tag = "PlanParameter";
            this.periodSectionColumn.Text = "Период";
            this.periodSectionColumn.Tag = "PeriodSection";
            this.oldValueColumn.Text = "Было";
            this.oldValueColumn.Tag = "OldValue";
            this.valueColumn.Text = "Решение";
            this.valueColumn.Tag = "Value";
            this.resolvesListView.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] { this.MoCodeColumnHeader, this.MoOrRequestColumn, this.smoCodeColumn, this.smoColumn, this.subprogramColumn, this.parameterGroupColumn, this.parametrColumn, this.periodSectionColumn, this.oldValueColumn, this.valueColumn });
            this.resolvesListView.DataPath = "MeetingResolves";
            this.resolvesListView.Dock = System.Windows.Forms.DockStyle.Fill;
            this.resolvesListView.Name = "resolvesListView";
            this.tabPage3.Controls.Add(this.resolvesListView);
            this.tabPage3.Name = "tabPage3";
            this.tabPage3.Text = "Решения";
            // 
            // tabPage4
            // 
            this.parametrRB.Name = "parametrRB";
            this.parametrRB.Text = "Параметры";
            this.groupRB.Name = "groupRB";
            this.groupRB.Text = "Группы";
            this.monthRB.Name = "monthRB";
            this.monthRB.Text = "Месяцы";
            this.yearRB.Name = "yearRB";
            this.yearRB.Text = "Год";
            this.ShowActivePlanCheckBox.Name = "ShowActivePlanCheckBox";
            this.ShowActivePlanCheckBox.Text = "Действующий план";
            this.refreshButton.Name = "refreshButton";
            this.refreshButton.Text = "Обновить";
            this.refreshButton.UseVisualStyleBackColor = true;
            this.countRadioButton.Location = new System.Drawing.Point(3, 3);
            this.countRadioButton.Name = "countRadioButton";
            this.countRadioButton.Size = new System.Drawing.Size(100, 21);
            this.countRadioButton.Text = "Количество";
            this.countRadioButton.Checked = true;
            this.moneyRadioButton.Location = new System.Drawing.Point(106, 3);
            this.moneyRadioButton.Name = "moneyRadioButton";
            this.moneyRadioButton.Size = new System.Drawing.Size(100, 21);
            this.moneyRadioButton.Text = "Сумма";
            this.panel4.Controls.Add(this.countRadioButton);
            this.panel4.Controls.Add(this.moneyRadioButton);
            this.panel4.Name = "panel4";
            this.panel4.Size = new System.Drawing.Size(210, 28);
            this.checkBoxPanel.Controls.AddRange(new System.Windows.Forms.Control[] { this.parametrRB, this.groupRB, this.monthRB, this.yearRB, this.ShowActivePlanCheckBox, this.panel4, this.refreshButton });
            this.checkBoxPanel.Dock = System.Windows.Forms.DockStyle.Fill;
            this.checkBoxPanel.Name = "checkBoxPanel";
            this.categoryBand.Caption = "Категория";
            this.valuesBand.Caption = "Значения";
            this.commentgridBand.Caption = "Комментарий";
            this.mainGridView.Bands.Add(this.categoryBand);
            this.mainGridView.Bands.Add(this.valuesBand);
            this.mainGridView.Bands.Add(this.commentgridBand);
            this.mainGridView.GridControl = this.gctrl;
            this.gridBand1.Caption = "Категория";
            this.gridBand2.Caption = "Значения";
            this.gridBand3.Caption = "Комментарий";
            this.bandedGridView1.Bands.Add(this.gridBand1);
            this.bandedGridView1.Bands.Add(this.gridBand2);
            this.bandedGridView1.Bands.Add(this.gridBand3);
            this.gctrl.Dock = System.Windows.Forms.DockStyle.Fill;
            this.gctrl.Name = "gctrl";
            this.gctrl.View = System.Windows.Forms.View.Details;
            this.tableLayoutPanel1.ColumnCount = 1;
            this.tableLayoutPanel1.RowCount = 2;
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 34F));
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tableLayoutPanel1.Controls.Add(this.checkBoxPanel, 0, 0);
            this.tableLayoutPanel1.Controls.Add(this.gctrl, 0, 1);
            this.tableLayoutPanel1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tableLayoutPanel1.Name = "tableLayoutPanel1";
            this.tabPage4.Controls.Add(this.tableLayoutPanel1);
            this.tabPage4.Name = "tabPage4";
            this.tabPage4.Text = "Значения";
            // 
            // tabPage1
            // 
            this.addrulelinkLabel.Location = new System.Drawing.Point(6, 6);
            this.addrulelinkLabel.Name = "addrulelinkLabel";
            this.addrulelinkLabel.Size = new System.Drawing.Size(80, 17);
            this.addrulelinkLabel.Text = "Добавить";
            this.delrulelinkLabel.Location = new System.Drawing.Point(90, 6);
            this.delrulelinkLabel.Name = "delrulelinkLabel";
            this.delrulelinkLabel.Size = new System.Drawing.Size(80, 17);
            this.delrulelinkLabel.Text = "Удалить";
            this.panel9.Controls.Add(this.addrulelinkLabel);
            this.panel9.Controls.Add(this.delrulelinkLabel);
            this.panel9.Dock = System.Windows.Forms.DockStyle.Top;
            this.panel9.Name = "panel9";
            this.panel9.Size = new System.Drawing.Size(892, 28);
            this.rulesdbcListView.Columns.Add("Правило", 400).Tag = "MeetingRule";
            this.rulesdbcListView.DataPath = "MeetingExcludeRules";
            this.rulesdbcListView.Dock = System.Windows.Forms.DockStyle.Fill;
            this.rulesdbcListView.Name = "rulesdbcListView";
            this.tabPage1.Controls.Add(this.rulesdbcListView);
            this.tabPage1.Controls.Add(this.panel9);
            this.tabPage1.Name = "tabPage1";
            this.tabPage1.Text = "Правила исключения";
            // 
            // tabControl1
            // 
            this.tabControl1.Controls.Add(this.MosOrRequestsTabPage);
            this.tabControl1.Controls.Add(this.tabPage2);
            this.tabControl1.Controls.Add(this.tabPage3);
            this.tabControl1.Controls.Add(this.tabPage4);
            this.tabControl1.Controls.Add(this.tabPage1);
            this.tabControl1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tabControl1.Name = "tabControl1";
            this.tabControl1.TabIndex = 2;
            // 
            // BaseMeetingProtocolForm
            // 
            this.ClientSize = new System.Drawing.Size(900, 600);
            this.Controls.Add(this.tabControl1);
            this.Controls.Add(this.panel1);
            this.Controls.Add(this.menuStrip1);
            this.MainMenuStrip = this.menuStrip1;
            this.Name = "BaseMeetingProtocolForm";
            this.Text = "Протокол заседания";
            this.menuStrip1.ResumeLayout(false);
            this.panel1.ResumeLayout(false);
            this.tabControl1.ResumeLayout(false);
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
