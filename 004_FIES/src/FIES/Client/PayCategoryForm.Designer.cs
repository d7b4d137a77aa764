namespace FIES.Client
{
    [VCLib.Patterns.Client.DataEntryForm.DataForm("FIES.PAY_CATEGORY")]
    partial class PayCategoryForm
    {
        public PayCategoryForm()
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
            this.NameTextBox = new PriteTra.UI.DbcTextBox();
            this.CodeTextBox = new PriteTra.UI.DbcTextBox();
            this.label8 = new System.Windows.Forms.Label();
            this.parentLinkBox = new PriteTra.UI.FIESLinkBox();
            this.label5 = new System.Windows.Forms.Label();
            this.paramsLinkBox = new PriteTra.UI.FIESLinkBox();
            this.label2 = new System.Windows.Forms.Label();
            this.groupBox = new System.Windows.Forms.GroupBox();
            this.label3 = new System.Windows.Forms.Label();
            this.AddLinkLabel = new System.Windows.Forms.LinkLabel();
            this.DelLinkLabel = new System.Windows.Forms.LinkLabel();
            this.groupPathsListView = new PriteTra.UIControls.GridListControl.VCLibListView();
            this.columnHeader19 = new System.Windows.Forms.ColumnHeader();
            this.columnHeader15 = new System.Windows.Forms.ColumnHeader();
            this.SuspendLayout();
            // 
            // label1
            // 
            this.label1.Location = new System.Drawing.Point(12, 15);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(150, 17);
            this.label1.Text = "Наименование";
            // 
            // NameTextBox
            // 
            this.NameTextBox.Location = new System.Drawing.Point(170, 12);
            this.NameTextBox.Name = "NameTextBox";
            this.NameTextBox.Size = new System.Drawing.Size(310, 23);
            this.NameTextBox.TabIndex = 1;
            this.NameTextBox.DataPath = "Name";
            // 
            // label8
            // 
            this.label8.Location = new System.Drawing.Point(12, 42);
            this.label8.Name = "label8";
            this.label8.Size = new System.Drawing.Size(150, 17);
            this.label8.Text = "Код";
            // 
            // CodeTextBox
            // 
            this.CodeTextBox.Location = new System.Drawing.Point(170, 39);
            this.CodeTextBox.Name = "CodeTextBox";
            this.CodeTextBox.Size = new System.Drawing.Size(310, 23);
            this.CodeTextBox.TabIndex = 3;
            this.CodeTextBox.DataPath = "Code";
            // 
            // label5
            // 
            this.label5.Location = new System.Drawing.Point(12, 69);
            this.label5.Name = "label5";
            this.label5.Size = new System.Drawing.Size(150, 17);
            this.label5.Text = "Родитель";
            // 
            // parentLinkBox
            // 
            this.parentLinkBox.Location = new System.Drawing.Point(170, 66);
            this.parentLinkBox.Name = "parentLinkBox";
            this.parentLinkBox.Size = new System.Drawing.Size(310, 23);
            this.parentLinkBox.TabIndex = 5;
            this.parentLinkBox.DataPath = "ParentID";
            // 
            // label2
            // 
            this.label2.Location = new System.Drawing.Point(12, 96);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(150, 17);
            this.label2.Text = "Группа параметров";
            // 
            // paramsLinkBox
            // 
            this.paramsLinkBox.Location = new System.Drawing.Point(170, 93);
            this.paramsLinkBox.Name = "paramsLinkBox";
            this.paramsLinkBox.Size = new System.Drawing.Size(310, 23);
            this.paramsLinkBox.TabIndex = 7;
            this.paramsLinkBox.DataPath = "PayParametrGroup";
            // 
            // AddLinkLabel
            // 
            this.AddLinkLabel.Location = new System.Drawing.Point(170, 120);
            this.AddLinkLabel.Name = "AddLinkLabel";
            this.AddLinkLabel.Size = new System.Drawing.Size(310, 23);
            this.AddLinkLabel.TabIndex = 8;
            this.AddLinkLabel.Text = "Добавить";
            // 
            // DelLinkLabel
            // 
            this.DelLinkLabel.Location = new System.Drawing.Point(170, 147);
            this.DelLinkLabel.Name = "DelLinkLabel";
            this.DelLinkLabel.Size = new System.Drawing.Size(310, 23);
            this.DelLinkLabel.TabIndex = 9;
            this.DelLinkLabel.Text = "Удалить";
            // 
            // label3
            // 
            this.label3.Location = new System.Drawing.Point(12, 177);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(150, 17);
            this.label3.Text = "Услуги";
            // 
            // columnHeader19
            // 
            this.columnHeader19.Width = 220;
            this.columnHeader19.Tag = "PayCategory";
            this.columnHeader19.Text = "Категория оплаты";
            // 
            // columnHeader15
            // 
            this.columnHeader15.Width = 220;
            this.columnHeader15.Tag = "PayParametr";
            this.columnHeader15.Text = "Параметр оплаты";
            // 
            // groupPathsListView
            // 
            this.groupPathsListView.Location = new System.Drawing.Point(12, 196);
            this.groupPathsListView.Name = "groupPathsListView";
            this.groupPathsListView.Size = new System.Drawing.Size(468, 150);
            this.groupPathsListView.TabIndex = 11;
            this.groupPathsListView.DataPath = "PayParametrServices";
            this.groupPathsListView.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {this.columnHeader19, this.columnHeader15});
            // 
            // PayCategoryForm
            // 
            this.ClientSize = new System.Drawing.Size(492, 396);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.NameTextBox);
            this.Controls.Add(this.label8);
            this.Controls.Add(this.CodeTextBox);
            this.Controls.Add(this.label5);
            this.Controls.Add(this.parentLinkBox);
            this.Controls.Add(this.label2);
            this.Controls.Add(this.paramsLinkBox);
            this.Controls.Add(this.AddLinkLabel);
            this.Controls.Add(this.DelLinkLabel);
            this.Controls.Add(this.label3);
            this.Controls.Add(this.groupPathsListView);
            this.Name = "PayCategoryForm";
            this.Text = "Категория оплаты";
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
