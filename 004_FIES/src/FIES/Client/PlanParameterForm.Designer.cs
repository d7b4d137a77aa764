namespace FIES.Client
{
    [VCLib.Patterns.Client.DataEntryForm.DataForm("FIES.PLAN_PARAMETER")]
    partial class PlanParameterForm
    {
        public PlanParameterForm()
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
            this.ORGLabel = new System.Windows.Forms.Label();
            this.ParamOrderVCLibNumBox = new PriteTra.UI.DbcNumBox();
            this.label4 = new System.Windows.Forms.Label();
            this.IsMainDbcCheckBox = new PriteTra.UI.DbcCheckBox();
            this.paramNamedbcTextBox = new PriteTra.UI.DbcTextBox();
            this.label3 = new System.Windows.Forms.Label();
            this.conditionFilter = new PriteTra.UIControls.Filter.FilterEditor();
            this.settingsTabControl = new System.Windows.Forms.TabControl();
            this.tabPage1 = new System.Windows.Forms.TabPage();
            this.tabPage2 = new System.Windows.Forms.TabPage();
            this.AddLinkLabel = new System.Windows.Forms.LinkLabel();
            this.DelLinkLabel = new System.Windows.Forms.LinkLabel();
            this.sectionsListView = new PriteTra.UIControls.GridListControl.VCLibListView();
            this.columnHeader19 = new System.Windows.Forms.ColumnHeader();
            this.columnHeader15 = new System.Windows.Forms.ColumnHeader();
            this.displayGroupPathdbcTextBox = new PriteTra.UI.DbcTextBox();
            this.label1 = new System.Windows.Forms.Label();
            this.label2 = new System.Windows.Forms.Label();
            this.aliasTextBox = new PriteTra.UI.DbcTextBox();
            this.parentLinkBox = new PriteTra.UI.FIESLinkBox();
            this.label5 = new System.Windows.Forms.Label();
            this.dependfiesLinkBox = new PriteTra.UI.FIESLinkBox();
            this.label6 = new System.Windows.Forms.Label();
            this.tabPage3 = new System.Windows.Forms.TabPage();
            this.round_dbcFilterEditor = new PriteTra.UIControls.Filter.FilterEditor();
            this.ageGroupfiesLinkBox = new PriteTra.UI.FIESLinkBox();
            this.label7 = new System.Windows.Forms.Label();
            this.activedbcCheckBox = new PriteTra.UI.DbcCheckBox();
            this.tabPage4 = new System.Windows.Forms.TabPage();
            this.MonthEditdbcCheckBox = new PriteTra.UI.DbcCheckBox();
            this.YearEditdbcCheckBox = new PriteTra.UI.DbcCheckBox();
            this.showInProtocoldbcCheckBox = new PriteTra.UI.DbcCheckBox();
            this.FlagsDbcBitCheckedListBox = new PriteTra.UI.DbcBitCheckedListBox();
            this.paramTypeDbcBitCheckedListBox = new PriteTra.UI.DbcBitCheckedListBox();
            this.SuspendLayout();
            // 
            // ORGLabel
            // 
            this.ORGLabel.Location = new System.Drawing.Point(12, 15);
            this.ORGLabel.Name = "ORGLabel";
            this.ORGLabel.Size = new System.Drawing.Size(150, 17);
            this.ORGLabel.Text = "Порядок";
            // 
            // ParamOrderVCLibNumBox
            // 
            this.ParamOrderVCLibNumBox.Location = new System.Drawing.Point(170, 12);
            this.ParamOrderVCLibNumBox.Name = "ParamOrderVCLibNumBox";
            this.ParamOrderVCLibNumBox.Size = new System.Drawing.Size(310, 23);
            this.ParamOrderVCLibNumBox.TabIndex = 1;
            this.ParamOrderVCLibNumBox.DataPath = "ParametrOrder";
            // 
            // IsMainDbcCheckBox
            // 
            this.IsMainDbcCheckBox.Location = new System.Drawing.Point(170, 39);
            this.IsMainDbcCheckBox.Name = "IsMainDbcCheckBox";
            this.IsMainDbcCheckBox.Size = new System.Drawing.Size(310, 23);
            this.IsMainDbcCheckBox.TabIndex = 2;
            this.IsMainDbcCheckBox.Text = "Показывать в протоколе";
            this.IsMainDbcCheckBox.DataPath = "ShowInProtocol";
            // 
            // label4
            // 
            this.label4.Location = new System.Drawing.Point(12, 69);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(150, 17);
            this.label4.Text = "Путь группы";
            // 
            // paramNamedbcTextBox
            // 
            this.paramNamedbcTextBox.Location = new System.Drawing.Point(170, 66);
            this.paramNamedbcTextBox.Name = "paramNamedbcTextBox";
            this.paramNamedbcTextBox.Size = new System.Drawing.Size(310, 23);
            this.paramNamedbcTextBox.TabIndex = 4;
            this.paramNamedbcTextBox.DataPath = "DisplayGroupPath";
            // 
            // label3
            // 
            this.label3.Location = new System.Drawing.Point(12, 96);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(150, 17);
            this.label3.Text = "Условие";
            // 
            // conditionFilter
            // 
            this.conditionFilter.Location = new System.Drawing.Point(170, 93);
            this.conditionFilter.Name = "conditionFilter";
            this.conditionFilter.Size = new System.Drawing.Size(310, 60);
            this.conditionFilter.TabIndex = 6;
            this.conditionFilter.DataPath = "ParameterLexem";
            // 
            // AddLinkLabel
            // 
            this.AddLinkLabel.Location = new System.Drawing.Point(170, 157);
            this.AddLinkLabel.Name = "AddLinkLabel";
            this.AddLinkLabel.Size = new System.Drawing.Size(310, 23);
            this.AddLinkLabel.TabIndex = 7;
            this.AddLinkLabel.Text = "Добавить";
            // 
            // DelLinkLabel
            // 
            this.DelLinkLabel.Location = new System.Drawing.Point(170, 184);
            this.DelLinkLabel.Name = "DelLinkLabel";
            this.DelLinkLabel.Size = new System.Drawing.Size(310, 23);
            this.DelLinkLabel.TabIndex = 8;
            this.DelLinkLabel.Text = "Удалить";
            // 
            // label1
            // 
            this.label1.Location = new System.Drawing.Point(12, 214);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(150, 17);
            this.label1.Text = "Разделы";
            // 
            // columnHeader19
            // 
            this.columnHeader19.Width = 220;
            this.columnHeader19.Tag = "PlanSectionObjectID";
            this.columnHeader19.Text = "Код раздела";
            // 
            // columnHeader15
            // 
            this.columnHeader15.Width = 220;
            this.columnHeader15.Tag = "PlanSectionObjectName";
            this.columnHeader15.Text = "Раздел";
            // 
            // sectionsListView
            // 
            this.sectionsListView.Name = "sectionsListView";
            this.sectionsListView.TabIndex = 10;
            this.sectionsListView.DataPath = "PlanParametrSections";
            this.sectionsListView.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {this.columnHeader19, this.columnHeader15});
            this.sectionsListView.Dock = System.Windows.Forms.DockStyle.Fill;
            // 
            // label2
            // 
            this.label2.Location = new System.Drawing.Point(12, 236);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(150, 17);
            this.label2.Text = "Путь группы";
            // 
            // displayGroupPathdbcTextBox
            // 
            this.displayGroupPathdbcTextBox.Location = new System.Drawing.Point(170, 233);
            this.displayGroupPathdbcTextBox.Name = "displayGroupPathdbcTextBox";
            this.displayGroupPathdbcTextBox.Size = new System.Drawing.Size(310, 23);
            this.displayGroupPathdbcTextBox.TabIndex = 11;
            this.displayGroupPathdbcTextBox.DataPath = "DisplayGroupPath";
            // 
            // label5
            // 
            this.label5.Location = new System.Drawing.Point(12, 263);
            this.label5.Name = "label5";
            this.label5.Size = new System.Drawing.Size(150, 17);
            this.label5.Text = "Псевдоним параметра";
            // 
            // aliasTextBox
            // 
            this.aliasTextBox.Location = new System.Drawing.Point(170, 260);
            this.aliasTextBox.Name = "aliasTextBox";
            this.aliasTextBox.Size = new System.Drawing.Size(310, 23);
            this.aliasTextBox.TabIndex = 13;
            this.aliasTextBox.DataPath = "ParameterAlias";
            // 
            // label6
            // 
            this.label6.Location = new System.Drawing.Point(12, 290);
            this.label6.Name = "label6";
            this.label6.Size = new System.Drawing.Size(150, 17);
            this.label6.Text = "Группа параметров";
            // 
            // parentLinkBox
            // 
            this.parentLinkBox.Location = new System.Drawing.Point(170, 287);
            this.parentLinkBox.Name = "parentLinkBox";
            this.parentLinkBox.Size = new System.Drawing.Size(310, 23);
            this.parentLinkBox.TabIndex = 15;
            this.parentLinkBox.DataPath = "ParameterGroup";
            // 
            // label7
            // 
            this.label7.Location = new System.Drawing.Point(12, 317);
            this.label7.Name = "label7";
            this.label7.Size = new System.Drawing.Size(150, 17);
            this.label7.Text = "Зависимый параметр";
            // 
            // dependfiesLinkBox
            // 
            this.dependfiesLinkBox.Location = new System.Drawing.Point(170, 314);
            this.dependfiesLinkBox.Name = "dependfiesLinkBox";
            this.dependfiesLinkBox.Size = new System.Drawing.Size(310, 23);
            this.dependfiesLinkBox.TabIndex = 17;
            this.dependfiesLinkBox.DataPath = "PlanParameterLink";
            // 
            // round_dbcFilterEditor
            // 
            this.round_dbcFilterEditor.Location = new System.Drawing.Point(170, 341);
            this.round_dbcFilterEditor.Name = "round_dbcFilterEditor";
            this.round_dbcFilterEditor.Size = new System.Drawing.Size(310, 60);
            this.round_dbcFilterEditor.TabIndex = 18;
            this.round_dbcFilterEditor.DataPath = "RoundSettings";
            // 
            // ageGroupfiesLinkBox
            // 
            this.ageGroupfiesLinkBox.Location = new System.Drawing.Point(170, 405);
            this.ageGroupfiesLinkBox.Name = "ageGroupfiesLinkBox";
            this.ageGroupfiesLinkBox.Size = new System.Drawing.Size(310, 23);
            this.ageGroupfiesLinkBox.TabIndex = 19;
            this.ageGroupfiesLinkBox.DataPath = "AgeGroup";
            // 
            // activedbcCheckBox
            // 
            this.activedbcCheckBox.Location = new System.Drawing.Point(170, 432);
            this.activedbcCheckBox.Name = "activedbcCheckBox";
            this.activedbcCheckBox.Size = new System.Drawing.Size(310, 23);
            this.activedbcCheckBox.TabIndex = 20;
            this.activedbcCheckBox.Text = "Действует";
            this.activedbcCheckBox.DataPath = "IsActive";
            // 
            // MonthEditdbcCheckBox
            // 
            this.MonthEditdbcCheckBox.Location = new System.Drawing.Point(170, 459);
            this.MonthEditdbcCheckBox.Name = "MonthEditdbcCheckBox";
            this.MonthEditdbcCheckBox.Size = new System.Drawing.Size(310, 23);
            this.MonthEditdbcCheckBox.TabIndex = 21;
            this.MonthEditdbcCheckBox.Text = "Правка месяцев в протоколе";
            this.MonthEditdbcCheckBox.DataPath = "EditMonthInProtocol";
            // 
            // YearEditdbcCheckBox
            // 
            this.YearEditdbcCheckBox.Location = new System.Drawing.Point(170, 486);
            this.YearEditdbcCheckBox.Name = "YearEditdbcCheckBox";
            this.YearEditdbcCheckBox.Size = new System.Drawing.Size(310, 23);
            this.YearEditdbcCheckBox.TabIndex = 22;
            this.YearEditdbcCheckBox.Text = "Правка года в протоколе";
            this.YearEditdbcCheckBox.DataPath = "EditYearInProtocol";
            // 
            // showInProtocoldbcCheckBox
            // 
            this.showInProtocoldbcCheckBox.Location = new System.Drawing.Point(170, 513);
            this.showInProtocoldbcCheckBox.Name = "showInProtocoldbcCheckBox";
            this.showInProtocoldbcCheckBox.Size = new System.Drawing.Size(310, 23);
            this.showInProtocoldbcCheckBox.TabIndex = 23;
            this.showInProtocoldbcCheckBox.Text = "Показывать в протоколе";
            this.showInProtocoldbcCheckBox.DataPath = "ShowInProtocol";
            // 
            // FlagsDbcBitCheckedListBox
            // 
            this.FlagsDbcBitCheckedListBox.Location = new System.Drawing.Point(170, 540);
            this.FlagsDbcBitCheckedListBox.Name = "FlagsDbcBitCheckedListBox";
            this.FlagsDbcBitCheckedListBox.Size = new System.Drawing.Size(310, 80);
            this.FlagsDbcBitCheckedListBox.TabIndex = 24;
            this.FlagsDbcBitCheckedListBox.DataPath = "ShowInPlanType";
            // 
            // paramTypeDbcBitCheckedListBox
            // 
            this.paramTypeDbcBitCheckedListBox.Location = new System.Drawing.Point(170, 624);
            this.paramTypeDbcBitCheckedListBox.Name = "paramTypeDbcBitCheckedListBox";
            this.paramTypeDbcBitCheckedListBox.Size = new System.Drawing.Size(310, 80);
            this.paramTypeDbcBitCheckedListBox.TabIndex = 25;
            this.paramTypeDbcBitCheckedListBox.DataPath = "ParameterType";
            // 
            // PlanParameterForm
            // 
            // 
            // tabPage1
            // 
            this.tabPage1.Controls.Add(this.ORGLabel);
            this.tabPage1.Controls.Add(this.ParamOrderVCLibNumBox);
            this.tabPage1.Controls.Add(this.IsMainDbcCheckBox);
            this.tabPage1.Controls.Add(this.label4);
            this.tabPage1.Controls.Add(this.paramNamedbcTextBox);
            this.tabPage1.Controls.Add(this.label3);
            this.tabPage1.Controls.Add(this.conditionFilter);
            this.tabPage1.Controls.Add(this.AddLinkLabel);
            this.tabPage1.Controls.Add(this.DelLinkLabel);
            this.tabPage1.Controls.Add(this.label2);
            this.tabPage1.Controls.Add(this.displayGroupPathdbcTextBox);
            this.tabPage1.Controls.Add(this.label5);
            this.tabPage1.Controls.Add(this.aliasTextBox);
            this.tabPage1.Controls.Add(this.label6);
            this.tabPage1.Controls.Add(this.parentLinkBox);
            this.tabPage1.Controls.Add(this.label7);
            this.tabPage1.Controls.Add(this.dependfiesLinkBox);
            this.tabPage1.Controls.Add(this.round_dbcFilterEditor);
            this.tabPage1.Controls.Add(this.ageGroupfiesLinkBox);
            this.tabPage1.Controls.Add(this.activedbcCheckBox);
            this.tabPage1.Controls.Add(this.MonthEditdbcCheckBox);
            this.tabPage1.Controls.Add(this.YearEditdbcCheckBox);
            this.tabPage1.Controls.Add(this.showInProtocoldbcCheckBox);
            this.tabPage1.Controls.Add(this.FlagsDbcBitCheckedListBox);
            this.tabPage1.Controls.Add(this.paramTypeDbcBitCheckedListBox);
            this.tabPage1.Name = "tabPage1";
            this.tabPage1.Text = "Основные";
            this.tabPage1.UseVisualStyleBackColor = true;
            // 
            // tabPage2
            // 
            this.tabPage2.Controls.Add(this.sectionsListView);
            this.tabPage2.Name = "tabPage2";
            this.tabPage2.Text = "Разделы";
            this.tabPage2.UseVisualStyleBackColor = true;
            // 
            // tabPage3
            // 
            this.tabPage3.Name = "tabPage3";
            this.tabPage3.Text = "Дополнительно";
            this.tabPage3.UseVisualStyleBackColor = true;
            // 
            // tabPage4
            // 
            this.tabPage4.Name = "tabPage4";
            this.tabPage4.Text = "Дополнительно";
            this.tabPage4.UseVisualStyleBackColor = true;
            // 
            // settingsTabControl
            // 
            this.settingsTabControl.Controls.AddRange(new System.Windows.Forms.Control[] {this.tabPage1, this.tabPage2, this.tabPage3, this.tabPage4});
            this.settingsTabControl.Dock = System.Windows.Forms.DockStyle.Fill;
            this.settingsTabControl.Name = "settingsTabControl";
            this.ClientSize = new System.Drawing.Size(504, 784);
            this.Controls.Add(this.settingsTabControl);
            this.Name = "PlanParameterForm";
            this.Text = "Параметр плана";
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
