namespace FIES.Client.PlanForms
{
    partial class BasePlanRequestForm
    {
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
            this.descrTextBox = new PriteTra.UI.DbcTextBox();
            this.label8 = new System.Windows.Forms.Label();
            this.moLinkBox = new PriteTra.UI.FIESLinkBox();
            this.label2 = new System.Windows.Forms.Label();
            this.yearLinkBox = new PriteTra.UI.FIESLinkBox();
            this.label3 = new System.Windows.Forms.Label();
            this.label4 = new System.Windows.Forms.Label();
            this.groupBox1 = new System.Windows.Forms.GroupBox();
            this.PeriodStatusDbcComboBox = new PriteTra.UI.DbcComboBoxTbl();
            this.YearStatusDbcComboBox = new PriteTra.UI.DbcComboBoxTbl();
            this.PlanRequestNumberLabel = new System.Windows.Forms.Label();
            this.PlanRequestNumberDbcTextBox = new PriteTra.UI.DbcTextBox();
            this.D_BEGINLabel = new System.Windows.Forms.Label();
            this.documentDateDateBox3 = new PriteTra.UI.VCLibDateBox();
            this.AttachDocLinkLabel = new System.Windows.Forms.LinkLabel();
            this.hideFilteredColumn = new System.Windows.Forms.CheckBox();
            this.hideSelectedMode = new System.Windows.Forms.CheckBox();
            this.imageList1 = new System.Windows.Forms.ImageList();
            this.splitContainer1 = new System.Windows.Forms.SplitContainer();
            this.filterPanel = new System.Windows.Forms.FlowLayoutPanel();
            this.panel1 = new System.Windows.Forms.Panel();
            this.bandedGridColumn1 = new DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn();
            this.controller = new DevExpress.Utils.ToolTipController();
            this.toolStrip1 = new System.Windows.Forms.ToolStrip();
            this.planRequestView = new FIES.Client.CustomControls.DevExpressDbcPlanView();
            this.contextCommands = new PriteTra.UI.CommandsCollection();
            this.printStripButton = new System.Windows.Forms.ToolStripButton();
            this.initmonthsStripButton = new System.Windows.Forms.ToolStripButton();
            this.separator3 = new System.Windows.Forms.ToolStripSeparator();
            this.addStripButton = new System.Windows.Forms.ToolStripButton();
            this.multiAddStripButton = new System.Windows.Forms.ToolStripButton();
            this.separator1 = new System.Windows.Forms.ToolStripSeparator();
            this.deleteStripButton = new System.Windows.Forms.ToolStripButton();
            this.separator2 = new System.Windows.Forms.ToolStripSeparator();
            this.findeStripButton = new System.Windows.Forms.ToolStripButton();
            this.separator4 = new System.Windows.Forms.ToolStripSeparator();
            this.viewByMonthStripButton = new System.Windows.Forms.ToolStripButton();
            this.separator5 = new System.Windows.Forms.ToolStripSeparator();
            this.SelectAllStripButton = new System.Windows.Forms.ToolStripButton();
            this.unSelectAllStripButton = new System.Windows.Forms.ToolStripButton();
            this.toolStripSeparator1 = new System.Windows.Forms.ToolStripSeparator();
            this.ShowMonthErrorItemsToolStripButton = new System.Windows.Forms.ToolStripButton();
            this.ShowValidationToolStripButton = new System.Windows.Forms.ToolStripButton();
            this.ShowCustomValidationToolStripButton = new System.Windows.Forms.ToolStripButton();
            this.separator6 = new System.Windows.Forms.ToolStripSeparator();
            this.distributeOnSMOBtn = new System.Windows.Forms.ToolStripButton();
            this.splitSettingsButton = new System.Windows.Forms.ToolStripButton();
            this.autoSplitToolStripButton = new System.Windows.Forms.ToolStripButton();
            this.separator7 = new System.Windows.Forms.ToolStripSeparator();
            this.applyStripButton = new System.Windows.Forms.ToolStripButton();
            this.separator8 = new System.Windows.Forms.ToolStripSeparator();
            this.unlockStripButton = new System.Windows.Forms.ToolStripButton();
            this.checkAllStripButton = new System.Windows.Forms.ToolStripButton();
            this.uncheckAllItemStripButton = new System.Windows.Forms.ToolStripButton();
            this.splitContainer1.Panel1.SuspendLayout();
            this.splitContainer1.Panel2.SuspendLayout();
            this.splitContainer1.SuspendLayout();
            this.groupBox1.SuspendLayout();
            this.toolStrip1.SuspendLayout();
            this.SuspendLayout();
            // 
            // label1
            // 
            this.label1.Location = new System.Drawing.Point(12, 15);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(170, 17);
            this.label1.Text = "Описание";
            // 
            // descrTextBox
            // 
            this.descrTextBox.Location = new System.Drawing.Point(190, 12);
            this.descrTextBox.Name = "descrTextBox";
            this.descrTextBox.Size = new System.Drawing.Size(330, 23);
            this.descrTextBox.TabIndex = 0;
            this.descrTextBox.DataPath = "RequestDescription";
            // 
            // label8
            // 
            this.label8.Location = new System.Drawing.Point(12, 42);
            this.label8.Name = "label8";
            this.label8.Size = new System.Drawing.Size(170, 17);
            this.label8.Text = "Медицинская организация";
            // 
            // moLinkBox
            // 
            this.moLinkBox.Location = new System.Drawing.Point(190, 39);
            this.moLinkBox.Name = "moLinkBox";
            this.moLinkBox.Size = new System.Drawing.Size(330, 23);
            this.moLinkBox.TabIndex = 1;
            this.moLinkBox.DataPath = "Mo";
            // 
            // label2
            // 
            this.label2.Location = new System.Drawing.Point(12, 69);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(170, 17);
            this.label2.Text = "Год";
            // 
            // yearLinkBox
            // 
            this.yearLinkBox.Location = new System.Drawing.Point(190, 66);
            this.yearLinkBox.Name = "yearLinkBox";
            this.yearLinkBox.Size = new System.Drawing.Size(330, 23);
            this.yearLinkBox.TabIndex = 2;
            this.yearLinkBox.DataPath = "PlanPeriod";
            // 
            // PlanRequestNumberLabel
            // 
            this.PlanRequestNumberLabel.Location = new System.Drawing.Point(12, 96);
            this.PlanRequestNumberLabel.Name = "PlanRequestNumberLabel";
            this.PlanRequestNumberLabel.Size = new System.Drawing.Size(170, 17);
            this.PlanRequestNumberLabel.Text = "Номер";
            // 
            // PlanRequestNumberDbcTextBox
            // 
            this.PlanRequestNumberDbcTextBox.Location = new System.Drawing.Point(190, 93);
            this.PlanRequestNumberDbcTextBox.Name = "PlanRequestNumberDbcTextBox";
            this.PlanRequestNumberDbcTextBox.Size = new System.Drawing.Size(330, 23);
            this.PlanRequestNumberDbcTextBox.TabIndex = 3;
            this.PlanRequestNumberDbcTextBox.DataPath = "Number";
            // 
            // D_BEGINLabel
            // 
            this.D_BEGINLabel.Location = new System.Drawing.Point(12, 123);
            this.D_BEGINLabel.Name = "D_BEGINLabel";
            this.D_BEGINLabel.Size = new System.Drawing.Size(170, 17);
            this.D_BEGINLabel.Text = "Дата документа";
            // 
            // documentDateDateBox3
            // 
            this.documentDateDateBox3.Location = new System.Drawing.Point(190, 120);
            this.documentDateDateBox3.Name = "documentDateDateBox3";
            this.documentDateDateBox3.Size = new System.Drawing.Size(330, 23);
            this.documentDateDateBox3.TabIndex = 4;
            this.documentDateDateBox3.DataPath = "DocumentDate";
            this.moLinkBox.AllowDropDown = false;
            this.yearLinkBox.AllowDropDown = false;
            // 
            // groupBox1
            // 
            this.groupBox1.Location = new System.Drawing.Point(540, 6);
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.Size = new System.Drawing.Size(300, 82);
            this.groupBox1.Text = "Статус заявки";
            // 
            // label3
            // 
            this.label3.Location = new System.Drawing.Point(8, 23);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(80, 17);
            this.label3.Text = "Годовой";
            // 
            // YearStatusDbcComboBox
            // 
            this.YearStatusDbcComboBox.Location = new System.Drawing.Point(94, 20);
            this.YearStatusDbcComboBox.Name = "YearStatusDbcComboBox";
            this.YearStatusDbcComboBox.Size = new System.Drawing.Size(196, 23);
            this.YearStatusDbcComboBox.TabIndex = 5;
            this.YearStatusDbcComboBox.DataPath = "YearStatus";
            this.groupBox1.Controls.Add(this.label3);
            this.groupBox1.Controls.Add(this.YearStatusDbcComboBox);
            // 
            // label4
            // 
            this.label4.Location = new System.Drawing.Point(8, 52);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(80, 17);
            this.label4.Text = "Периода";
            // 
            // PeriodStatusDbcComboBox
            // 
            this.PeriodStatusDbcComboBox.Location = new System.Drawing.Point(94, 49);
            this.PeriodStatusDbcComboBox.Name = "PeriodStatusDbcComboBox";
            this.PeriodStatusDbcComboBox.Size = new System.Drawing.Size(196, 23);
            this.PeriodStatusDbcComboBox.TabIndex = 6;
            this.PeriodStatusDbcComboBox.DataPath = "PeriodStatus";
            this.groupBox1.Controls.Add(this.label4);
            this.groupBox1.Controls.Add(this.PeriodStatusDbcComboBox);
            // 
            // AttachDocLinkLabel
            // 
            this.AttachDocLinkLabel.Location = new System.Drawing.Point(540, 96);
            this.AttachDocLinkLabel.Name = "AttachDocLinkLabel";
            this.AttachDocLinkLabel.Size = new System.Drawing.Size(300, 17);
            this.AttachDocLinkLabel.Text = "Вложения заявки";
            // 
            // hideFilteredColumn
            // 
            this.hideFilteredColumn.AutoSize = true;
            this.hideFilteredColumn.Name = "hideFilteredColumn";
            this.hideFilteredColumn.Text = "Скрыть отфильтрованные столбцы";
            this.filterPanel.Controls.Add(this.hideFilteredColumn);
            // 
            // hideSelectedMode
            // 
            this.hideSelectedMode.AutoSize = true;
            this.hideSelectedMode.Name = "hideSelectedMode";
            this.hideSelectedMode.Text = "Только отмеченные строки";
            this.filterPanel.Controls.Add(this.hideSelectedMode);
            // 
            // filterPanel
            // 
            this.filterPanel.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.filterPanel.Name = "filterPanel";
            this.filterPanel.Height = 28;
            // 
            // panel1
            // 
            this.panel1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panel1.Name = "panel1";
            this.panel1.Controls.Add(this.label1);
            this.panel1.Controls.Add(this.descrTextBox);
            this.panel1.Controls.Add(this.label8);
            this.panel1.Controls.Add(this.moLinkBox);
            this.panel1.Controls.Add(this.label2);
            this.panel1.Controls.Add(this.yearLinkBox);
            this.panel1.Controls.Add(this.PlanRequestNumberLabel);
            this.panel1.Controls.Add(this.PlanRequestNumberDbcTextBox);
            this.panel1.Controls.Add(this.D_BEGINLabel);
            this.panel1.Controls.Add(this.documentDateDateBox3);
            this.panel1.Controls.Add(this.groupBox1);
            this.panel1.Controls.Add(this.AttachDocLinkLabel);
            this.panel1.Controls.Add(this.filterPanel);
            // 
            // toolStrip1
            // 
            this.toolStrip1.Name = "toolStrip1";
            this.toolStrip1.Dock = System.Windows.Forms.DockStyle.Top;
            this.toolStrip1.LayoutStyle = System.Windows.Forms.ToolStripLayoutStyle.Flow;
            this.toolStrip1.ImageList = this.imageList1;
            this.toolStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.printStripButton,
            this.initmonthsStripButton,
            this.separator3,
            this.addStripButton,
            this.multiAddStripButton,
            this.separator1,
            this.deleteStripButton,
            this.separator2,
            this.findeStripButton,
            this.separator4,
            this.viewByMonthStripButton,
            this.separator5,
            this.SelectAllStripButton,
            this.unSelectAllStripButton,
            this.toolStripSeparator1,
            this.ShowMonthErrorItemsToolStripButton,
            this.ShowValidationToolStripButton,
            this.ShowCustomValidationToolStripButton,
            this.separator6,
            this.distributeOnSMOBtn,
            this.splitSettingsButton,
            this.autoSplitToolStripButton,
            this.separator7,
            this.applyStripButton,
            this.separator8,
            this.unlockStripButton,
            this.checkAllStripButton,
            this.uncheckAllItemStripButton});
            // 
            // printStripButton
            // 
            this.printStripButton.Name = "printStripButton";
            this.printStripButton.Text = "Печать";
            // 
            // initmonthsStripButton
            // 
            this.initmonthsStripButton.Name = "initmonthsStripButton";
            this.initmonthsStripButton.Text = "Заполнить месяцы";
            // 
            // separator3
            // 
            this.separator3.Name = "separator3";
            // 
            // addStripButton
            // 
            this.addStripButton.Name = "addStripButton";
            this.addStripButton.Text = "Добавить";
            // 
            // multiAddStripButton
            // 
            this.multiAddStripButton.Name = "multiAddStripButton";
            this.multiAddStripButton.Text = "Добавить несколько";
            // 
            // separator1
            // 
            this.separator1.Name = "separator1";
            // 
            // deleteStripButton
            // 
            this.deleteStripButton.Name = "deleteStripButton";
            this.deleteStripButton.Text = "Удалить";
            // 
            // separator2
            // 
            this.separator2.Name = "separator2";
            // 
            // findeStripButton
            // 
            this.findeStripButton.Name = "findeStripButton";
            this.findeStripButton.Text = "Найти";
            // 
            // separator4
            // 
            this.separator4.Name = "separator4";
            // 
            // viewByMonthStripButton
            // 
            this.viewByMonthStripButton.Name = "viewByMonthStripButton";
            this.viewByMonthStripButton.Text = "По месяцам";
            // 
            // separator5
            // 
            this.separator5.Name = "separator5";
            // 
            // SelectAllStripButton
            // 
            this.SelectAllStripButton.Name = "SelectAllStripButton";
            this.SelectAllStripButton.Text = "Выделить все";
            // 
            // unSelectAllStripButton
            // 
            this.unSelectAllStripButton.Name = "unSelectAllStripButton";
            this.unSelectAllStripButton.Text = "Снять выделение";
            // 
            // toolStripSeparator1
            // 
            this.toolStripSeparator1.Name = "toolStripSeparator1";
            // 
            // ShowMonthErrorItemsToolStripButton
            // 
            this.ShowMonthErrorItemsToolStripButton.Name = "ShowMonthErrorItemsToolStripButton";
            this.ShowMonthErrorItemsToolStripButton.Text = "Ошибки по месяцам";
            // 
            // ShowValidationToolStripButton
            // 
            this.ShowValidationToolStripButton.Name = "ShowValidationToolStripButton";
            this.ShowValidationToolStripButton.Text = "Проверка";
            // 
            // ShowCustomValidationToolStripButton
            // 
            this.ShowCustomValidationToolStripButton.Name = "ShowCustomValidationToolStripButton";
            this.ShowCustomValidationToolStripButton.Text = "Проверка по правилам";
            // 
            // separator6
            // 
            this.separator6.Name = "separator6";
            // 
            // distributeOnSMOBtn
            // 
            this.distributeOnSMOBtn.Name = "distributeOnSMOBtn";
            this.distributeOnSMOBtn.Text = "Распределить по СМО";
            // 
            // splitSettingsButton
            // 
            this.splitSettingsButton.Name = "splitSettingsButton";
            this.splitSettingsButton.Text = "Настройки распределения";
            // 
            // autoSplitToolStripButton
            // 
            this.autoSplitToolStripButton.Name = "autoSplitToolStripButton";
            this.autoSplitToolStripButton.Text = "Распределить автоматически";
            // 
            // separator7
            // 
            this.separator7.Name = "separator7";
            this.separator7.Visible = false;
            // 
            // applyStripButton
            // 
            this.applyStripButton.Name = "applyStripButton";
            this.applyStripButton.Text = "Принять отмеченные";
            this.applyStripButton.Visible = false;
            // 
            // separator8
            // 
            this.separator8.Name = "separator8";
            this.separator8.Visible = false;
            // 
            // unlockStripButton
            // 
            this.unlockStripButton.Name = "unlockStripButton";
            this.unlockStripButton.Text = "Разблокировать отмеченные";
            this.unlockStripButton.Visible = false;
            // 
            // checkAllStripButton
            // 
            this.checkAllStripButton.Name = "checkAllStripButton";
            this.checkAllStripButton.Text = "Отметить все";
            this.checkAllStripButton.Visible = false;
            // 
            // uncheckAllItemStripButton
            // 
            this.uncheckAllItemStripButton.Name = "uncheckAllItemStripButton";
            this.uncheckAllItemStripButton.Text = "Снять отметки";
            this.uncheckAllItemStripButton.Visible = false;
            // 
            // planRequestView
            // 
            this.planRequestView.Dock = System.Windows.Forms.DockStyle.Fill;
            this.planRequestView.Name = "planRequestView";
            // 
            // bandedGridColumn1
            // 
            this.bandedGridColumn1.Name = "bandedGridColumn1";
            // 
            // splitContainer1
            // 
            this.splitContainer1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.splitContainer1.Name = "splitContainer1";
            this.splitContainer1.Orientation = System.Windows.Forms.Orientation.Horizontal;
            this.splitContainer1.Panel1.Controls.Add(this.panel1);
            this.splitContainer1.Panel2.Controls.Add(this.planRequestView);
            this.splitContainer1.Panel2.Controls.Add(this.toolStrip1);
            this.splitContainer1.Size = new System.Drawing.Size(860, 560);
            this.splitContainer1.SplitterDistance = 180;
            // 
            // BasePlanRequestForm
            // 
            this.ClientSize = new System.Drawing.Size(860, 600);
            this.Controls.Add(this.splitContainer1);
            this.Name = "BasePlanRequestForm";
            this.Text = "Заявка";
            this.splitContainer1.Panel1.ResumeLayout(false);
            this.splitContainer1.Panel2.ResumeLayout(false);
            this.splitContainer1.Panel2.PerformLayout();
            this.splitContainer1.ResumeLayout(false);
            this.groupBox1.ResumeLayout(false);
            this.toolStrip1.ResumeLayout(false);
            this.toolStrip1.PerformLayout();
            this.ResumeLayout(false);
        }
    }
}
