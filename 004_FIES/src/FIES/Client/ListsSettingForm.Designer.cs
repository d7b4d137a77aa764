namespace FIES.Client
{
    [VCLib.Patterns.Client.DataEntryForm.DataForm("FIES.LISTS_ENTITY")]
    partial class ListsSettingForm
    {
        public ListsSettingForm()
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
            this.label1 = new System.Windows.Forms.Label();
            this.NamedbcTextBox = new PriteTra.UI.DbcTextBox();
            this.UserGroupsDbcListView = new PriteTra.UIControls.DbcListView();
            this.columnHeader3 = new System.Windows.Forms.ColumnHeader();
            this.filterEditor1 = new PriteTra.UIControls.Filter.FilterEditor();
            this.EntityIesLinkBox = new PriteTra.UI.DbcLinkBox2();
            this.label2 = new System.Windows.Forms.Label();
            this.tabControl1 = new System.Windows.Forms.TabControl();
            this.tabPage1 = new System.Windows.Forms.TabPage();
            this.tabPage2 = new System.Windows.Forms.TabPage();
            this.filterEditor2 = new PriteTra.UIControls.Filter.FilterEditor();
            this.label3 = new System.Windows.Forms.Label();
            this.MultiSelectCheckBox = new PriteTra.UI.DbcCheckBox();
            this.ContextDbcTextBox = new PriteTra.UI.DbcTextBox();
            this.linkLabel2 = new System.Windows.Forms.LinkLabel();
            this.linkLabel1 = new System.Windows.Forms.LinkLabel();
            this.groupBox1 = new System.Windows.Forms.GroupBox();
            this.StateDbcComboBoxTbl = new PriteTra.UI.DbcComboBoxTbl();
            this.SuspendLayout();
            // 
            // label1
            // 
            this.label1.Location = new System.Drawing.Point(12, 15);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(150, 17);
            this.label1.Text = "Наименование списка";
            // 
            // NamedbcTextBox
            // 
            this.NamedbcTextBox.Location = new System.Drawing.Point(170, 12);
            this.NamedbcTextBox.Name = "NamedbcTextBox";
            this.NamedbcTextBox.Size = new System.Drawing.Size(310, 23);
            this.NamedbcTextBox.TabIndex = 1;
            this.NamedbcTextBox.DataPath = "ListName";
            // 
            // label2
            // 
            this.label2.Location = new System.Drawing.Point(12, 42);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(150, 17);
            this.label2.Text = "Группы пользователей";
            // 
            // columnHeader3
            // 
            this.columnHeader3.Width = 440;
            this.columnHeader3.Tag = "ListsEntity";
            this.columnHeader3.Text = "Список";
            // 
            // UserGroupsDbcListView
            // 
            this.UserGroupsDbcListView.Name = "UserGroupsDbcListView";
            this.UserGroupsDbcListView.TabIndex = 3;
            this.UserGroupsDbcListView.DataPath = "ListsEntityUsersGroups";
            this.UserGroupsDbcListView.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {this.columnHeader3});
            this.UserGroupsDbcListView.Dock = System.Windows.Forms.DockStyle.Fill;
            // 
            // label3
            // 
            this.label3.Location = new System.Drawing.Point(12, 64);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(150, 17);
            this.label3.Text = "Фильтр по умолчанию";
            // 
            // filterEditor1
            // 
            this.filterEditor1.Location = new System.Drawing.Point(170, 61);
            this.filterEditor1.Name = "filterEditor1";
            this.filterEditor1.Size = new System.Drawing.Size(310, 60);
            this.filterEditor1.TabIndex = 4;
            this.filterEditor1.DataPath = "PreferedFilter";
            // 
            // EntityIesLinkBox
            // 
            this.EntityIesLinkBox.Location = new System.Drawing.Point(170, 125);
            this.EntityIesLinkBox.Name = "EntityIesLinkBox";
            this.EntityIesLinkBox.Size = new System.Drawing.Size(310, 23);
            this.EntityIesLinkBox.TabIndex = 5;
            this.EntityIesLinkBox.DataPath = "Entities";
            // 
            // filterEditor2
            // 
            this.filterEditor2.Location = new System.Drawing.Point(170, 152);
            this.filterEditor2.Name = "filterEditor2";
            this.filterEditor2.Size = new System.Drawing.Size(310, 60);
            this.filterEditor2.TabIndex = 6;
            this.filterEditor2.DataPath = "HiddenFilter";
            // 
            // MultiSelectCheckBox
            // 
            this.MultiSelectCheckBox.Location = new System.Drawing.Point(170, 216);
            this.MultiSelectCheckBox.Name = "MultiSelectCheckBox";
            this.MultiSelectCheckBox.Size = new System.Drawing.Size(310, 23);
            this.MultiSelectCheckBox.TabIndex = 7;
            this.MultiSelectCheckBox.Text = "Множественный выбор";
            this.MultiSelectCheckBox.DataPath = "MultiSelect";
            // 
            // ContextDbcTextBox
            // 
            this.ContextDbcTextBox.Location = new System.Drawing.Point(170, 243);
            this.ContextDbcTextBox.Name = "ContextDbcTextBox";
            this.ContextDbcTextBox.Size = new System.Drawing.Size(310, 23);
            this.ContextDbcTextBox.TabIndex = 8;
            this.ContextDbcTextBox.DataPath = "Context";
            // 
            // linkLabel2
            // 
            this.linkLabel2.Location = new System.Drawing.Point(170, 270);
            this.linkLabel2.Name = "linkLabel2";
            this.linkLabel2.Size = new System.Drawing.Size(310, 23);
            this.linkLabel2.TabIndex = 9;
            this.linkLabel2.Text = "Ссылка";
            // 
            // linkLabel1
            // 
            this.linkLabel1.Location = new System.Drawing.Point(170, 297);
            this.linkLabel1.Name = "linkLabel1";
            this.linkLabel1.Size = new System.Drawing.Size(310, 23);
            this.linkLabel1.TabIndex = 10;
            this.linkLabel1.Text = "Ссылка";
            // 
            // StateDbcComboBoxTbl
            // 
            this.StateDbcComboBoxTbl.Location = new System.Drawing.Point(170, 324);
            this.StateDbcComboBoxTbl.Name = "StateDbcComboBoxTbl";
            this.StateDbcComboBoxTbl.Size = new System.Drawing.Size(310, 23);
            this.StateDbcComboBoxTbl.TabIndex = 11;
            this.StateDbcComboBoxTbl.DataPath = "ColorStyle";
            // 
            // ListsSettingForm
            // 
            // 
            // tabPage1
            // 
            this.tabPage1.Controls.Add(this.label1);
            this.tabPage1.Controls.Add(this.NamedbcTextBox);
            this.tabPage1.Controls.Add(this.label3);
            this.tabPage1.Controls.Add(this.filterEditor1);
            this.tabPage1.Controls.Add(this.EntityIesLinkBox);
            this.tabPage1.Controls.Add(this.filterEditor2);
            this.tabPage1.Controls.Add(this.MultiSelectCheckBox);
            this.tabPage1.Controls.Add(this.ContextDbcTextBox);
            this.tabPage1.Controls.Add(this.linkLabel2);
            this.tabPage1.Controls.Add(this.linkLabel1);
            this.tabPage1.Controls.Add(this.StateDbcComboBoxTbl);
            this.tabPage1.Name = "tabPage1";
            this.tabPage1.Text = "Основные";
            this.tabPage1.UseVisualStyleBackColor = true;
            // 
            // tabPage2
            // 
            this.tabPage2.Controls.Add(this.UserGroupsDbcListView);
            this.tabPage2.Name = "tabPage2";
            this.tabPage2.Text = "Группы пользователей";
            this.tabPage2.UseVisualStyleBackColor = true;
            // 
            // tabControl1
            // 
            this.tabControl1.Controls.AddRange(new System.Windows.Forms.Control[] {this.tabPage1, this.tabPage2});
            this.tabControl1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tabControl1.Name = "tabControl1";
            this.ClientSize = new System.Drawing.Size(504, 427);
            this.Controls.Add(this.tabControl1);
            this.Name = "ListsSettingForm";
            this.Text = "Настройка списка";
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
