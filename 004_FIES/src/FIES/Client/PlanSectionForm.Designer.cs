namespace FIES.Client
{
    [VCLib.Patterns.Client.DataEntryForm.DataForm("FIES.PLAN_SECTION")]
    partial class PlanSectionForm
    {
        public PlanSectionForm()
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
            this.DateBeginVCLibDateBox = new PriteTra.UI.VCLibDateBox();
            this.DateEndVCLibDateBox = new PriteTra.UI.VCLibDateBox();
            this.NameDbcTextBox = new PriteTra.UI.DbcTextBox();
            this.SectionLevelFIESNumBox = new PriteTra.UI.FIESNumBox();
            this.EntitiesLabel = new System.Windows.Forms.Label();
            this.DateBeginLabel = new System.Windows.Forms.Label();
            this.DateEndLabel = new System.Windows.Forms.Label();
            this.NameLabel = new System.Windows.Forms.Label();
            this.SectionLevelLabel = new System.Windows.Forms.Label();
            this.label1 = new System.Windows.Forms.Label();
            this.label2 = new System.Windows.Forms.Label();
            this.aliasdbcTextBox = new PriteTra.UI.DbcTextBox();
            this.CodePathTextBox = new PriteTra.UI.DbcTextBox();
            this.label3 = new System.Windows.Forms.Label();
            this.CodePathButton = new System.Windows.Forms.Button();
            this.sectionDependTypePanel = new PriteTra.UIControls.DbcRadioGroupPanel();
            this.filterRadioButton = new PriteTra.UIControls.DbcRadioButton();
            this.sectionDependSettingsRadioButton = new PriteTra.UIControls.DbcRadioButton();
            this.label4 = new System.Windows.Forms.Label();
            this.filterSettingPanel = new System.Windows.Forms.Panel();
            this.dependencyFilterEditor = new PriteTra.UIControls.Filter.DbcFilterEditor();
            this.parametersGroupBox = new System.Windows.Forms.Panel();
            this.planItemAttributesTreeControl = new PriteTra.UIControls.Forms.AttributesTreeControl();
            this.dbcBitCheckedListBox = new PriteTra.UI.DbcBitCheckedListBox();
            this.label5 = new System.Windows.Forms.Label();
            this.panelVisibilityFlags = new System.Windows.Forms.Panel();
            this.entitiesLinkBox = new PriteTra.UI.FIESLinkBox();
            this.SuspendLayout();
            // 
            // DateBeginLabel
            // 
            this.DateBeginLabel.Location = new System.Drawing.Point(12, 15);
            this.DateBeginLabel.Name = "DateBeginLabel";
            this.DateBeginLabel.Size = new System.Drawing.Size(150, 17);
            this.DateBeginLabel.Text = "Дата начала";
            // 
            // DateBeginVCLibDateBox
            // 
            this.DateBeginVCLibDateBox.Location = new System.Drawing.Point(170, 12);
            this.DateBeginVCLibDateBox.Name = "DateBeginVCLibDateBox";
            this.DateBeginVCLibDateBox.Size = new System.Drawing.Size(310, 23);
            this.DateBeginVCLibDateBox.TabIndex = 1;
            this.DateBeginVCLibDateBox.DataPath = "DateBegin";
            // 
            // DateEndLabel
            // 
            this.DateEndLabel.Location = new System.Drawing.Point(12, 42);
            this.DateEndLabel.Name = "DateEndLabel";
            this.DateEndLabel.Size = new System.Drawing.Size(150, 17);
            this.DateEndLabel.Text = "Дата окончания";
            // 
            // DateEndVCLibDateBox
            // 
            this.DateEndVCLibDateBox.Location = new System.Drawing.Point(170, 39);
            this.DateEndVCLibDateBox.Name = "DateEndVCLibDateBox";
            this.DateEndVCLibDateBox.Size = new System.Drawing.Size(310, 23);
            this.DateEndVCLibDateBox.TabIndex = 3;
            this.DateEndVCLibDateBox.DataPath = "DateEnd";
            // 
            // NameLabel
            // 
            this.NameLabel.Location = new System.Drawing.Point(12, 69);
            this.NameLabel.Name = "NameLabel";
            this.NameLabel.Size = new System.Drawing.Size(150, 17);
            this.NameLabel.Text = "Наименование";
            // 
            // NameDbcTextBox
            // 
            this.NameDbcTextBox.Location = new System.Drawing.Point(170, 66);
            this.NameDbcTextBox.Name = "NameDbcTextBox";
            this.NameDbcTextBox.Size = new System.Drawing.Size(310, 23);
            this.NameDbcTextBox.TabIndex = 5;
            this.NameDbcTextBox.DataPath = "Name";
            // 
            // SectionLevelLabel
            // 
            this.SectionLevelLabel.Location = new System.Drawing.Point(12, 96);
            this.SectionLevelLabel.Name = "SectionLevelLabel";
            this.SectionLevelLabel.Size = new System.Drawing.Size(150, 17);
            this.SectionLevelLabel.Text = "Уровень";
            // 
            // SectionLevelFIESNumBox
            // 
            this.SectionLevelFIESNumBox.Location = new System.Drawing.Point(170, 93);
            this.SectionLevelFIESNumBox.Name = "SectionLevelFIESNumBox";
            this.SectionLevelFIESNumBox.Size = new System.Drawing.Size(310, 23);
            this.SectionLevelFIESNumBox.TabIndex = 7;
            this.SectionLevelFIESNumBox.DataPath = "SectionLevel";
            // 
            // label1
            // 
            this.label1.Location = new System.Drawing.Point(12, 123);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(150, 17);
            this.label1.Text = "Псевдоним раздела";
            // 
            // aliasdbcTextBox
            // 
            this.aliasdbcTextBox.Location = new System.Drawing.Point(170, 120);
            this.aliasdbcTextBox.Name = "aliasdbcTextBox";
            this.aliasdbcTextBox.Size = new System.Drawing.Size(310, 23);
            this.aliasdbcTextBox.TabIndex = 9;
            this.aliasdbcTextBox.DataPath = "SectionAlias";
            // 
            // label2
            // 
            this.label2.Location = new System.Drawing.Point(12, 150);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(150, 17);
            this.label2.Text = "Путь кода";
            // 
            // CodePathTextBox
            // 
            this.CodePathTextBox.Location = new System.Drawing.Point(170, 147);
            this.CodePathTextBox.Name = "CodePathTextBox";
            this.CodePathTextBox.Size = new System.Drawing.Size(310, 23);
            this.CodePathTextBox.TabIndex = 11;
            this.CodePathTextBox.DataPath = "SectionCodePath";
            // 
            // label3
            // 
            this.label3.Location = new System.Drawing.Point(12, 177);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(150, 17);
            this.label3.Text = "Тип зависимости";
            // 
            // sectionDependTypePanel
            // 
            this.sectionDependTypePanel.Location = new System.Drawing.Point(170, 174);
            this.sectionDependTypePanel.Name = "sectionDependTypePanel";
            this.sectionDependTypePanel.Size = new System.Drawing.Size(310, 50);
            this.sectionDependTypePanel.TabIndex = 13;
            this.sectionDependTypePanel.DataPath = "SectionDependType";
            // 
            // filterRadioButton
            // 
            this.filterRadioButton.Location = new System.Drawing.Point(170, 228);
            this.filterRadioButton.Name = "filterRadioButton";
            this.filterRadioButton.Size = new System.Drawing.Size(310, 23);
            this.filterRadioButton.TabIndex = 14;
            this.filterRadioButton.Text = "Фильтр";
            // 
            // sectionDependSettingsRadioButton
            // 
            this.sectionDependSettingsRadioButton.Location = new System.Drawing.Point(170, 255);
            this.sectionDependSettingsRadioButton.Name = "sectionDependSettingsRadioButton";
            this.sectionDependSettingsRadioButton.Size = new System.Drawing.Size(310, 23);
            this.sectionDependSettingsRadioButton.TabIndex = 15;
            this.sectionDependSettingsRadioButton.Text = "Настройки зависимости";
            // 
            // label4
            // 
            this.label4.Location = new System.Drawing.Point(12, 285);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(150, 17);
            this.label4.Text = "Условие зависимости";
            // 
            // dependencyFilterEditor
            // 
            this.dependencyFilterEditor.Location = new System.Drawing.Point(170, 282);
            this.dependencyFilterEditor.Name = "dependencyFilterEditor";
            this.dependencyFilterEditor.Size = new System.Drawing.Size(310, 60);
            this.dependencyFilterEditor.TabIndex = 17;
            this.dependencyFilterEditor.DataPath = "SectionDependencyFilter";
            // 
            // label5
            // 
            this.label5.Location = new System.Drawing.Point(12, 349);
            this.label5.Name = "label5";
            this.label5.Size = new System.Drawing.Size(150, 17);
            this.label5.Text = "Атрибуты МО";
            // 
            // planItemAttributesTreeControl
            // 
            this.planItemAttributesTreeControl.Location = new System.Drawing.Point(170, 346);
            this.planItemAttributesTreeControl.Name = "planItemAttributesTreeControl";
            this.planItemAttributesTreeControl.Size = new System.Drawing.Size(310, 150);
            this.planItemAttributesTreeControl.TabIndex = 19;
            this.planItemAttributesTreeControl.DataPath = "MoAttributes";
            this.planItemAttributesTreeControl.DataObjectName = "FIES.MO";
            // 
            // dbcBitCheckedListBox
            // 
            this.dbcBitCheckedListBox.Location = new System.Drawing.Point(170, 500);
            this.dbcBitCheckedListBox.Name = "dbcBitCheckedListBox";
            this.dbcBitCheckedListBox.Size = new System.Drawing.Size(310, 80);
            this.dbcBitCheckedListBox.TabIndex = 20;
            this.dbcBitCheckedListBox.DataPath = "VisibilityFlags";
            // 
            // EntitiesLabel
            // 
            this.EntitiesLabel.Location = new System.Drawing.Point(12, 587);
            this.EntitiesLabel.Name = "EntitiesLabel";
            this.EntitiesLabel.Size = new System.Drawing.Size(150, 17);
            this.EntitiesLabel.Text = "Объект";
            // 
            // entitiesLinkBox
            // 
            this.entitiesLinkBox.Location = new System.Drawing.Point(170, 584);
            this.entitiesLinkBox.Name = "entitiesLinkBox";
            this.entitiesLinkBox.Size = new System.Drawing.Size(310, 23);
            this.entitiesLinkBox.TabIndex = 22;
            this.entitiesLinkBox.DataPath = "Entities";
            // 
            // CodePathButton
            // 
            this.CodePathButton.Location = new System.Drawing.Point(12, 611);
            this.CodePathButton.Name = "CodePathButton";
            this.CodePathButton.Size = new System.Drawing.Size(150, 23);
            this.CodePathButton.Text = "Путь кода";
            this.CodePathButton.TabIndex = 23;
            // 
            // PlanSectionForm
            // 
            this.ClientSize = new System.Drawing.Size(492, 684);
            this.Controls.Add(this.DateBeginLabel);
            this.Controls.Add(this.DateBeginVCLibDateBox);
            this.Controls.Add(this.DateEndLabel);
            this.Controls.Add(this.DateEndVCLibDateBox);
            this.Controls.Add(this.NameLabel);
            this.Controls.Add(this.NameDbcTextBox);
            this.Controls.Add(this.SectionLevelLabel);
            this.Controls.Add(this.SectionLevelFIESNumBox);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.aliasdbcTextBox);
            this.Controls.Add(this.label2);
            this.Controls.Add(this.CodePathTextBox);
            this.Controls.Add(this.label3);
            this.Controls.Add(this.sectionDependTypePanel);
            this.Controls.Add(this.filterRadioButton);
            this.Controls.Add(this.sectionDependSettingsRadioButton);
            this.Controls.Add(this.label4);
            this.Controls.Add(this.dependencyFilterEditor);
            this.Controls.Add(this.label5);
            this.Controls.Add(this.planItemAttributesTreeControl);
            this.Controls.Add(this.dbcBitCheckedListBox);
            this.Controls.Add(this.EntitiesLabel);
            this.Controls.Add(this.entitiesLinkBox);
            this.Controls.Add(this.CodePathButton);
            this.Name = "PlanSectionForm";
            this.Text = "Раздел плана";
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
