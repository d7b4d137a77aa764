namespace FIES.Client
{
    [VCLib.Patterns.Client.DataEntryForm.DataForm("FIES.MO_PARAMETER")]
    partial class MoParameterForm
    {
        public MoParameterForm()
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
            this.NameDbcTextBox = new PriteTra.UI.DbcTextBox();
            this.NameLabel = new System.Windows.Forms.Label();
            this.settingsTabControl = new System.Windows.Forms.TabControl();
            this.tabPage2 = new System.Windows.Forms.TabPage();
            this.AddLinkLabel = new System.Windows.Forms.LinkLabel();
            this.DelLinkLabel = new System.Windows.Forms.LinkLabel();
            this.sectionsListView = new PriteTra.UIControls.GridListControl.VCLibListView();
            this.columnHeader19 = new System.Windows.Forms.ColumnHeader();
            this.columnHeader15 = new System.Windows.Forms.ColumnHeader();
            this.parameterGroups = new System.Windows.Forms.TabPage();
            this.parameterGroupAdd = new System.Windows.Forms.LinkLabel();
            this.parameterGroupDel = new System.Windows.Forms.LinkLabel();
            this.parameterGroupsListView = new PriteTra.UIControls.GridListControl.VCLibListView();
            this.columnHeader1 = new System.Windows.Forms.ColumnHeader();
            this.panel1 = new System.Windows.Forms.Panel();
            this.panel2 = new System.Windows.Forms.Panel();
            this.panel3 = new System.Windows.Forms.Panel();
            this.columnHeader2 = new System.Windows.Forms.ColumnHeader();
            this.columnHeader3 = new System.Windows.Forms.ColumnHeader();
            this.tabPage1 = new System.Windows.Forms.TabPage();
            this.panel4 = new System.Windows.Forms.Panel();
            this.AccessTypeDbcComboBoxTbl = new PriteTra.UI.DbcComboBoxTbl();
            this.AccessVcLibListView = new PriteTra.UIControls.GridListControl.VCLibListView();
            this.columnHeader4 = new System.Windows.Forms.ColumnHeader();
            this.AccessAddLinkLabel = new System.Windows.Forms.LinkLabel();
            this.AccessDelLinkLabel = new System.Windows.Forms.LinkLabel();
            this.tabPage3 = new System.Windows.Forms.TabPage();
            this.isParamEditableLexemFilterEditor = new PriteTra.UIControls.Filter.DbcFilterEditor();
            this.SuspendLayout();
            // 
            // NameLabel
            // 
            this.NameLabel.Location = new System.Drawing.Point(12, 15);
            this.NameLabel.Name = "NameLabel";
            this.NameLabel.Size = new System.Drawing.Size(150, 17);
            this.NameLabel.Text = "Наименование";
            // 
            // NameDbcTextBox
            // 
            this.NameDbcTextBox.Location = new System.Drawing.Point(170, 12);
            this.NameDbcTextBox.Name = "NameDbcTextBox";
            this.NameDbcTextBox.Size = new System.Drawing.Size(310, 23);
            this.NameDbcTextBox.TabIndex = 1;
            this.NameDbcTextBox.DataPath = "Name";
            // 
            // AddLinkLabel
            // 
            this.AddLinkLabel.Location = new System.Drawing.Point(170, 39);
            this.AddLinkLabel.Name = "AddLinkLabel";
            this.AddLinkLabel.Size = new System.Drawing.Size(310, 23);
            this.AddLinkLabel.TabIndex = 2;
            this.AddLinkLabel.Text = "Добавить";
            // 
            // DelLinkLabel
            // 
            this.DelLinkLabel.Location = new System.Drawing.Point(170, 66);
            this.DelLinkLabel.Name = "DelLinkLabel";
            this.DelLinkLabel.Size = new System.Drawing.Size(310, 23);
            this.DelLinkLabel.TabIndex = 3;
            this.DelLinkLabel.Text = "Удалить";
            // 
            // columnHeader19
            // 
            this.columnHeader19.Width = 73;
            this.columnHeader19.Tag = "PlanSectionObjectID";
            this.columnHeader19.Text = "Код раздела";
            // 
            // columnHeader15
            // 
            this.columnHeader15.Width = 73;
            this.columnHeader15.Tag = "PlanSectionObjectName";
            this.columnHeader15.Text = "Раздел";
            // 
            // columnHeader1
            // 
            this.columnHeader1.Width = 73;
            this.columnHeader1.Tag = "MoParameter";
            this.columnHeader1.Text = "Параметр МО";
            // 
            // columnHeader2
            // 
            this.columnHeader2.Width = 73;
            this.columnHeader2.Tag = "PlanSection";
            this.columnHeader2.Text = "Раздел плана";
            // 
            // columnHeader3
            // 
            this.columnHeader3.Width = 73;
            // 
            // columnHeader4
            // 
            this.columnHeader4.Width = 73;
            // 
            // sectionsListView
            // 
            this.sectionsListView.Name = "sectionsListView";
            this.sectionsListView.TabIndex = 4;
            this.sectionsListView.DataPath = "MoParameterSections";
            this.sectionsListView.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {this.columnHeader19, this.columnHeader15, this.columnHeader1, this.columnHeader2, this.columnHeader3, this.columnHeader4});
            this.sectionsListView.Dock = System.Windows.Forms.DockStyle.Fill;
            // 
            // parameterGroupAdd
            // 
            this.parameterGroupAdd.Location = new System.Drawing.Point(170, 93);
            this.parameterGroupAdd.Name = "parameterGroupAdd";
            this.parameterGroupAdd.Size = new System.Drawing.Size(310, 23);
            this.parameterGroupAdd.TabIndex = 5;
            this.parameterGroupAdd.Text = "Вверх";
            // 
            // parameterGroupDel
            // 
            this.parameterGroupDel.Location = new System.Drawing.Point(170, 120);
            this.parameterGroupDel.Name = "parameterGroupDel";
            this.parameterGroupDel.Size = new System.Drawing.Size(310, 23);
            this.parameterGroupDel.TabIndex = 6;
            this.parameterGroupDel.Text = "Вверх";
            // 
            // parameterGroupsListView
            // 
            this.parameterGroupsListView.Name = "parameterGroupsListView";
            this.parameterGroupsListView.TabIndex = 7;
            this.parameterGroupsListView.DataPath = "MoParameterItems";
            this.parameterGroupsListView.Dock = System.Windows.Forms.DockStyle.Fill;
            // 
            // AccessTypeDbcComboBoxTbl
            // 
            this.AccessTypeDbcComboBoxTbl.Location = new System.Drawing.Point(170, 147);
            this.AccessTypeDbcComboBoxTbl.Name = "AccessTypeDbcComboBoxTbl";
            this.AccessTypeDbcComboBoxTbl.Size = new System.Drawing.Size(310, 23);
            this.AccessTypeDbcComboBoxTbl.TabIndex = 8;
            this.AccessTypeDbcComboBoxTbl.DataPath = "AccessType";
            // 
            // AccessVcLibListView
            // 
            this.AccessVcLibListView.Name = "AccessVcLibListView";
            this.AccessVcLibListView.TabIndex = 9;
            this.AccessVcLibListView.DataPath = "MoParameterAccess";
            this.AccessVcLibListView.Dock = System.Windows.Forms.DockStyle.Fill;
            // 
            // AccessAddLinkLabel
            // 
            this.AccessAddLinkLabel.Location = new System.Drawing.Point(170, 174);
            this.AccessAddLinkLabel.Name = "AccessAddLinkLabel";
            this.AccessAddLinkLabel.Size = new System.Drawing.Size(310, 23);
            this.AccessAddLinkLabel.TabIndex = 10;
            this.AccessAddLinkLabel.Text = "Добавить";
            // 
            // AccessDelLinkLabel
            // 
            this.AccessDelLinkLabel.Location = new System.Drawing.Point(170, 201);
            this.AccessDelLinkLabel.Name = "AccessDelLinkLabel";
            this.AccessDelLinkLabel.Size = new System.Drawing.Size(310, 23);
            this.AccessDelLinkLabel.TabIndex = 11;
            this.AccessDelLinkLabel.Text = "Удалить";
            // 
            // isParamEditableLexemFilterEditor
            // 
            this.isParamEditableLexemFilterEditor.Location = new System.Drawing.Point(170, 228);
            this.isParamEditableLexemFilterEditor.Name = "isParamEditableLexemFilterEditor";
            this.isParamEditableLexemFilterEditor.Size = new System.Drawing.Size(310, 60);
            this.isParamEditableLexemFilterEditor.TabIndex = 12;
            this.isParamEditableLexemFilterEditor.DataPath = "IsParamEditableLexem";
            // 
            // MoParameterForm
            // 
            // 
            // tabPage2
            // 
            this.tabPage2.Controls.Add(this.NameLabel);
            this.tabPage2.Controls.Add(this.NameDbcTextBox);
            this.tabPage2.Controls.Add(this.AddLinkLabel);
            this.tabPage2.Controls.Add(this.DelLinkLabel);
            this.tabPage2.Controls.Add(this.parameterGroupAdd);
            this.tabPage2.Controls.Add(this.parameterGroupDel);
            this.tabPage2.Controls.Add(this.AccessTypeDbcComboBoxTbl);
            this.tabPage2.Controls.Add(this.AccessAddLinkLabel);
            this.tabPage2.Controls.Add(this.AccessDelLinkLabel);
            this.tabPage2.Controls.Add(this.isParamEditableLexemFilterEditor);
            this.tabPage2.Name = "tabPage2";
            this.tabPage2.Text = "Основные";
            this.tabPage2.UseVisualStyleBackColor = true;
            // 
            // parameterGroups
            // 
            this.parameterGroups.Controls.Add(this.sectionsListView);
            this.parameterGroups.Name = "parameterGroups";
            this.parameterGroups.Text = "Разделы";
            this.parameterGroups.UseVisualStyleBackColor = true;
            // 
            // tabPage1
            // 
            this.tabPage1.Controls.Add(this.parameterGroupsListView);
            this.tabPage1.Name = "tabPage1";
            this.tabPage1.Text = "Элементы";
            this.tabPage1.UseVisualStyleBackColor = true;
            // 
            // tabPage3
            // 
            this.tabPage3.Controls.Add(this.AccessVcLibListView);
            this.tabPage3.Name = "tabPage3";
            this.tabPage3.Text = "Доступ";
            this.tabPage3.UseVisualStyleBackColor = true;
            // 
            // settingsTabControl
            // 
            this.settingsTabControl.Controls.AddRange(new System.Windows.Forms.Control[] {this.tabPage2, this.parameterGroups, this.tabPage1, this.tabPage3});
            this.settingsTabControl.Dock = System.Windows.Forms.DockStyle.Fill;
            this.settingsTabControl.Name = "settingsTabControl";
            this.ClientSize = new System.Drawing.Size(504, 376);
            this.Controls.Add(this.settingsTabControl);
            this.Name = "MoParameterForm";
            this.Text = "Параметр МО";
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
