namespace FIES.Client
{
    [VCLib.Patterns.Client.DataEntryForm.DataForm("FIES.DASHBOARD_GRAPH_REPORT")]
    partial class DashboardGraphReportForm
    {
        public DashboardGraphReportForm()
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
            this.ValueLexemDbcFilterEditor = new PriteTra.UIControls.Filter.DbcFilterEditor();
            this.NameDbcTextBox = new PriteTra.UI.DbcTextBox();
            this.DashboardGraphReportUsersGroupLinksListView = new PriteTra.UI.ObjectsListView();
            this.NameLabel = new System.Windows.Forms.Label();
            this.tabControl1 = new System.Windows.Forms.TabControl();
            this.tabPage1 = new System.Windows.Forms.TabPage();
            this.lexemValueTabPage = new System.Windows.Forms.TabPage();
            this.tabPage3 = new System.Windows.Forms.TabPage();
            this.removeUsersGroupLinkLabel = new System.Windows.Forms.LinkLabel();
            this.addUsersGroupLinkLabel = new System.Windows.Forms.LinkLabel();
            this.label1 = new System.Windows.Forms.Label();
            this.columnHeader1 = new System.Windows.Forms.ColumnHeader();
            this.label2 = new System.Windows.Forms.Label();
            this.graphTypeComboBox = new PriteTra.UI.DbcComboBoxTbl();
            this.GraphDataNameTextBox = new PriteTra.UI.DbcTextBox();
            this.label4 = new System.Windows.Forms.Label();
            this.columnsTab = new System.Windows.Forms.TabPage();
            this.delColumnLL = new System.Windows.Forms.LinkLabel();
            this.addColumnLL = new System.Windows.Forms.LinkLabel();
            this.label5 = new System.Windows.Forms.Label();
            this.ColumnsListView = new PriteTra.UI.ObjectsListView();
            this.columnHeader2 = new System.Windows.Forms.ColumnHeader();
            this.columnHeader3 = new System.Windows.Forms.ColumnHeader();
            this.showIsListCheckBox = new PriteTra.UI.DbcCheckBox();
            this.drilldownTab = new System.Windows.Forms.TabPage();
            this.delDrilldownGraphReportLL = new System.Windows.Forms.LinkLabel();
            this.addDrilldownGraphReportLL = new System.Windows.Forms.LinkLabel();
            this.label3 = new System.Windows.Forms.Label();
            this.drilldownGraphReportsListView = new PriteTra.UI.ObjectsListView();
            this.columnHeader4 = new System.Windows.Forms.ColumnHeader();
            this.columnHeader5 = new System.Windows.Forms.ColumnHeader();
            this.indexInListNumBox = new PriteTra.UI.FIESNumBox();
            this.label6 = new System.Windows.Forms.Label();
            this.SuspendLayout();
            // 
            // label1
            // 
            this.label1.Location = new System.Drawing.Point(12, 15);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(150, 17);
            this.label1.Text = "Условие значения";
            // 
            // ValueLexemDbcFilterEditor
            // 
            ((PriteTra.UIControls.Filter.DbcFilterEditor)this.ValueLexemDbcFilterEditor).Location = new System.Drawing.Point(170, 12);
            ((PriteTra.UIControls.Filter.DbcFilterEditor)this.ValueLexemDbcFilterEditor).Name = "ValueLexemDbcFilterEditor";
            ((PriteTra.UIControls.Filter.DbcFilterEditor)this.ValueLexemDbcFilterEditor).Size = new System.Drawing.Size(310, 60);
            ((PriteTra.UIControls.Filter.DbcFilterEditor)this.ValueLexemDbcFilterEditor).TabIndex = 1;
            ((PriteTra.UIControls.Filter.DbcFilterEditor)this.ValueLexemDbcFilterEditor).DataPath = "ValueLexem";
            // 
            // NameLabel
            // 
            this.NameLabel.Location = new System.Drawing.Point(12, 79);
            this.NameLabel.Name = "NameLabel";
            this.NameLabel.Size = new System.Drawing.Size(150, 17);
            this.NameLabel.Text = "Наименование";
            // 
            // NameDbcTextBox
            // 
            this.NameDbcTextBox.Location = new System.Drawing.Point(170, 76);
            this.NameDbcTextBox.Name = "NameDbcTextBox";
            this.NameDbcTextBox.Size = new System.Drawing.Size(310, 23);
            this.NameDbcTextBox.TabIndex = 3;
            this.NameDbcTextBox.DataPath = "Name";
            // 
            // label2
            // 
            this.label2.Location = new System.Drawing.Point(12, 106);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(150, 17);
            this.label2.Text = "Группы пользователей";
            // 
            // columnHeader1
            // 
            this.columnHeader1.Width = 88;
            this.columnHeader1.Tag = "DashboardGraphReport";
            this.columnHeader1.Text = "Отчёт панели";
            // 
            // columnHeader2
            // 
            this.columnHeader2.Width = 88;
            this.columnHeader2.Tag = "UsersGroup";
            this.columnHeader2.Text = "Группа пользователей";
            // 
            // columnHeader3
            // 
            this.columnHeader3.Width = 88;
            // 
            // columnHeader4
            // 
            this.columnHeader4.Width = 88;
            // 
            // columnHeader5
            // 
            this.columnHeader5.Width = 88;
            // 
            // DashboardGraphReportUsersGroupLinksListView
            // 
            this.DashboardGraphReportUsersGroupLinksListView.Name = "DashboardGraphReportUsersGroupLinksListView";
            this.DashboardGraphReportUsersGroupLinksListView.TabIndex = 5;
            this.DashboardGraphReportUsersGroupLinksListView.DataPath = "DashboardGraphReportUsersGroupLinks";
            this.DashboardGraphReportUsersGroupLinksListView.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {this.columnHeader1, this.columnHeader2, this.columnHeader3, this.columnHeader4, this.columnHeader5});
            this.DashboardGraphReportUsersGroupLinksListView.Dock = System.Windows.Forms.DockStyle.Fill;
            // 
            // removeUsersGroupLinkLabel
            // 
            this.removeUsersGroupLinkLabel.Location = new System.Drawing.Point(170, 125);
            this.removeUsersGroupLinkLabel.Name = "removeUsersGroupLinkLabel";
            this.removeUsersGroupLinkLabel.Size = new System.Drawing.Size(310, 23);
            this.removeUsersGroupLinkLabel.TabIndex = 5;
            this.removeUsersGroupLinkLabel.Text = "Вверх";
            // 
            // addUsersGroupLinkLabel
            // 
            this.addUsersGroupLinkLabel.Location = new System.Drawing.Point(170, 152);
            this.addUsersGroupLinkLabel.Name = "addUsersGroupLinkLabel";
            this.addUsersGroupLinkLabel.Size = new System.Drawing.Size(310, 23);
            this.addUsersGroupLinkLabel.TabIndex = 6;
            this.addUsersGroupLinkLabel.Text = "Вверх";
            // 
            // label4
            // 
            this.label4.Location = new System.Drawing.Point(12, 182);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(150, 17);
            this.label4.Text = "Тип графика";
            // 
            // graphTypeComboBox
            // 
            this.graphTypeComboBox.Location = new System.Drawing.Point(170, 179);
            this.graphTypeComboBox.Name = "graphTypeComboBox";
            this.graphTypeComboBox.Size = new System.Drawing.Size(310, 23);
            this.graphTypeComboBox.TabIndex = 8;
            this.graphTypeComboBox.DataPath = "GraphType";
            // 
            // label5
            // 
            this.label5.Location = new System.Drawing.Point(12, 209);
            this.label5.Name = "label5";
            this.label5.Size = new System.Drawing.Size(150, 17);
            this.label5.Text = "Источник данных";
            // 
            // GraphDataNameTextBox
            // 
            this.GraphDataNameTextBox.Location = new System.Drawing.Point(170, 206);
            this.GraphDataNameTextBox.Name = "GraphDataNameTextBox";
            this.GraphDataNameTextBox.Size = new System.Drawing.Size(310, 23);
            this.GraphDataNameTextBox.TabIndex = 10;
            this.GraphDataNameTextBox.DataPath = "GraphDataName";
            // 
            // delColumnLL
            // 
            this.delColumnLL.Location = new System.Drawing.Point(170, 233);
            this.delColumnLL.Name = "delColumnLL";
            this.delColumnLL.Size = new System.Drawing.Size(310, 23);
            this.delColumnLL.TabIndex = 11;
            this.delColumnLL.Text = "Удалить";
            // 
            // addColumnLL
            // 
            this.addColumnLL.Location = new System.Drawing.Point(170, 260);
            this.addColumnLL.Name = "addColumnLL";
            this.addColumnLL.Size = new System.Drawing.Size(310, 23);
            this.addColumnLL.TabIndex = 12;
            this.addColumnLL.Text = "Добавить";
            // 
            // label3
            // 
            this.label3.Location = new System.Drawing.Point(12, 290);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(150, 17);
            this.label3.Text = "Столбцы";
            // 
            // ColumnsListView
            // 
            this.ColumnsListView.Name = "ColumnsListView";
            this.ColumnsListView.TabIndex = 14;
            this.ColumnsListView.DataPath = "DashboardGraphTableColumns";
            this.ColumnsListView.Dock = System.Windows.Forms.DockStyle.Fill;
            // 
            // showIsListCheckBox
            // 
            this.showIsListCheckBox.Location = new System.Drawing.Point(170, 309);
            this.showIsListCheckBox.Name = "showIsListCheckBox";
            this.showIsListCheckBox.Size = new System.Drawing.Size(310, 23);
            this.showIsListCheckBox.TabIndex = 14;
            this.showIsListCheckBox.Text = "Показывать в списке";
            this.showIsListCheckBox.DataPath = "ShowInList";
            // 
            // delDrilldownGraphReportLL
            // 
            this.delDrilldownGraphReportLL.Location = new System.Drawing.Point(170, 336);
            this.delDrilldownGraphReportLL.Name = "delDrilldownGraphReportLL";
            this.delDrilldownGraphReportLL.Size = new System.Drawing.Size(310, 23);
            this.delDrilldownGraphReportLL.TabIndex = 15;
            this.delDrilldownGraphReportLL.Text = "Вниз";
            // 
            // addDrilldownGraphReportLL
            // 
            this.addDrilldownGraphReportLL.Location = new System.Drawing.Point(170, 363);
            this.addDrilldownGraphReportLL.Name = "addDrilldownGraphReportLL";
            this.addDrilldownGraphReportLL.Size = new System.Drawing.Size(310, 23);
            this.addDrilldownGraphReportLL.TabIndex = 16;
            this.addDrilldownGraphReportLL.Text = "Вниз";
            // 
            // label6
            // 
            this.label6.Location = new System.Drawing.Point(12, 393);
            this.label6.Name = "label6";
            this.label6.Size = new System.Drawing.Size(150, 17);
            this.label6.Text = "Связанные отчёты";
            // 
            // drilldownGraphReportsListView
            // 
            this.drilldownGraphReportsListView.Name = "drilldownGraphReportsListView";
            this.drilldownGraphReportsListView.TabIndex = 18;
            this.drilldownGraphReportsListView.DataPath = "DashboardGraphReportLinks";
            this.drilldownGraphReportsListView.Dock = System.Windows.Forms.DockStyle.Fill;
            // 
            // indexInListNumBox
            // 
            this.indexInListNumBox.Location = new System.Drawing.Point(170, 412);
            this.indexInListNumBox.Name = "indexInListNumBox";
            this.indexInListNumBox.Size = new System.Drawing.Size(310, 23);
            this.indexInListNumBox.TabIndex = 18;
            this.indexInListNumBox.DataPath = "Index";
            // 
            // DashboardGraphReportForm
            // 
            // 
            // tabPage1
            // 
            this.tabPage1.Controls.Add(this.label1);
            this.tabPage1.Controls.Add((PriteTra.UIControls.Filter.DbcFilterEditor)this.ValueLexemDbcFilterEditor);
            this.tabPage1.Controls.Add(this.NameLabel);
            this.tabPage1.Controls.Add(this.NameDbcTextBox);
            this.tabPage1.Controls.Add(this.removeUsersGroupLinkLabel);
            this.tabPage1.Controls.Add(this.addUsersGroupLinkLabel);
            this.tabPage1.Controls.Add(this.label4);
            this.tabPage1.Controls.Add(this.graphTypeComboBox);
            this.tabPage1.Controls.Add(this.label5);
            this.tabPage1.Controls.Add(this.GraphDataNameTextBox);
            this.tabPage1.Controls.Add(this.delColumnLL);
            this.tabPage1.Controls.Add(this.addColumnLL);
            this.tabPage1.Controls.Add(this.showIsListCheckBox);
            this.tabPage1.Controls.Add(this.delDrilldownGraphReportLL);
            this.tabPage1.Controls.Add(this.addDrilldownGraphReportLL);
            this.tabPage1.Controls.Add(this.indexInListNumBox);
            this.tabPage1.Name = "tabPage1";
            this.tabPage1.Text = "Основные";
            this.tabPage1.UseVisualStyleBackColor = true;
            // 
            // lexemValueTabPage
            // 
            this.lexemValueTabPage.Controls.Add(this.DashboardGraphReportUsersGroupLinksListView);
            this.lexemValueTabPage.Name = "lexemValueTabPage";
            this.lexemValueTabPage.Text = "Группы пользователей";
            this.lexemValueTabPage.UseVisualStyleBackColor = true;
            // 
            // tabPage3
            // 
            this.tabPage3.Controls.Add(this.ColumnsListView);
            this.tabPage3.Name = "tabPage3";
            this.tabPage3.Text = "Столбцы";
            this.tabPage3.UseVisualStyleBackColor = true;
            // 
            // columnsTab
            // 
            this.columnsTab.Controls.Add(this.drilldownGraphReportsListView);
            this.columnsTab.Name = "columnsTab";
            this.columnsTab.Text = "Связанные отчёты";
            this.columnsTab.UseVisualStyleBackColor = true;
            // 
            // drilldownTab
            // 
            this.drilldownTab.Name = "drilldownTab";
            this.drilldownTab.Text = "Дополнительно";
            this.drilldownTab.UseVisualStyleBackColor = true;
            // 
            // tabControl1
            // 
            this.tabControl1.Controls.AddRange(new System.Windows.Forms.Control[] {this.tabPage1, this.lexemValueTabPage, this.tabPage3, this.columnsTab, this.drilldownTab});
            this.tabControl1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tabControl1.Name = "tabControl1";
            this.ClientSize = new System.Drawing.Size(504, 515);
            this.Controls.Add(this.tabControl1);
            this.Name = "DashboardGraphReportForm";
            this.Text = "Отчёт панели";
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
