namespace FIES.Client
{
    [VCLib.Patterns.Client.DataEntryForm.DataForm("FIES.PAY_PARAMETR_GROUP")]
    partial class PayParametrGroupForm
    {
        public PayParametrGroupForm()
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
            this.label2 = new System.Windows.Forms.Label();
            this.AddLinkLabel = new System.Windows.Forms.LinkLabel();
            this.DelLinkLabel = new System.Windows.Forms.LinkLabel();
            this.groupPathsListView = new PriteTra.UIControls.GridListControl.VCLibListView();
            this.columnHeader19 = new System.Windows.Forms.ColumnHeader();
            this.columnHeader15 = new System.Windows.Forms.ColumnHeader();
            this.paramNamedbcTextBox = new PriteTra.UI.DbcTextBox();
            this.label3 = new System.Windows.Forms.Label();
            this.IsMainDbcCheckBox = new PriteTra.UI.DbcCheckBox();
            this.label4 = new System.Windows.Forms.Label();
            this.ParamOrderVCLibNumBox = new PriteTra.UI.DbcNumBox();
            this.mainParametrLinkBox = new PriteTra.UI.FIESLinkBox();
            this.label6 = new System.Windows.Forms.Label();
            this.ORGLabel = new System.Windows.Forms.Label();
            this.dependTypeDbcComboBox = new PriteTra.UI.DbcComboBoxTbl();
            this.columnHeader1 = new System.Windows.Forms.ColumnHeader();
            this.columnHeader2 = new System.Windows.Forms.ColumnHeader();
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
            // label2
            // 
            this.label2.Location = new System.Drawing.Point(12, 96);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(150, 17);
            this.label2.Text = "Параметры";
            // 
            // columnHeader19
            // 
            this.columnHeader19.Width = 110;
            this.columnHeader19.Tag = "Name";
            this.columnHeader19.Text = "Наименование";
            // 
            // columnHeader15
            // 
            this.columnHeader15.Width = 110;
            this.columnHeader15.Tag = "IsMonthSplit";
            this.columnHeader15.Text = "Разбивка по месяцам";
            // 
            // columnHeader1
            // 
            this.columnHeader1.Width = 110;
            this.columnHeader1.Tag = "ParametrOrder";
            this.columnHeader1.Text = "Порядок";
            // 
            // columnHeader2
            // 
            this.columnHeader2.Width = 110;
            this.columnHeader2.Tag = "DependType";
            this.columnHeader2.Text = "Тип зависимости";
            // 
            // groupPathsListView
            // 
            this.groupPathsListView.Location = new System.Drawing.Point(12, 115);
            this.groupPathsListView.Name = "groupPathsListView";
            this.groupPathsListView.Size = new System.Drawing.Size(468, 150);
            this.groupPathsListView.TabIndex = 5;
            this.groupPathsListView.DataPath = "PayParameters";
            this.groupPathsListView.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {this.columnHeader19, this.columnHeader15, this.columnHeader1, this.columnHeader2});
            // 
            // label3
            // 
            this.label3.Location = new System.Drawing.Point(12, 272);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(150, 17);
            this.label3.Text = "Параметр";
            // 
            // paramNamedbcTextBox
            // 
            this.paramNamedbcTextBox.Location = new System.Drawing.Point(170, 269);
            this.paramNamedbcTextBox.Name = "paramNamedbcTextBox";
            this.paramNamedbcTextBox.Size = new System.Drawing.Size(310, 23);
            this.paramNamedbcTextBox.TabIndex = 7;
            // 
            // IsMainDbcCheckBox
            // 
            this.IsMainDbcCheckBox.Location = new System.Drawing.Point(170, 296);
            this.IsMainDbcCheckBox.Name = "IsMainDbcCheckBox";
            this.IsMainDbcCheckBox.Size = new System.Drawing.Size(310, 23);
            this.IsMainDbcCheckBox.TabIndex = 8;
            this.IsMainDbcCheckBox.Text = "Основной";
            // 
            // label4
            // 
            this.label4.Location = new System.Drawing.Point(12, 326);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(150, 17);
            this.label4.Text = "Порядок";
            // 
            // ParamOrderVCLibNumBox
            // 
            this.ParamOrderVCLibNumBox.Location = new System.Drawing.Point(170, 323);
            this.ParamOrderVCLibNumBox.Name = "ParamOrderVCLibNumBox";
            this.ParamOrderVCLibNumBox.Size = new System.Drawing.Size(310, 23);
            this.ParamOrderVCLibNumBox.TabIndex = 10;
            // 
            // label6
            // 
            this.label6.Location = new System.Drawing.Point(12, 353);
            this.label6.Name = "label6";
            this.label6.Size = new System.Drawing.Size(150, 17);
            this.label6.Text = "Основной параметр";
            // 
            // mainParametrLinkBox
            // 
            this.mainParametrLinkBox.Location = new System.Drawing.Point(170, 350);
            this.mainParametrLinkBox.Name = "mainParametrLinkBox";
            this.mainParametrLinkBox.Size = new System.Drawing.Size(310, 23);
            this.mainParametrLinkBox.TabIndex = 12;
            // 
            // ORGLabel
            // 
            this.ORGLabel.Location = new System.Drawing.Point(12, 380);
            this.ORGLabel.Name = "ORGLabel";
            this.ORGLabel.Size = new System.Drawing.Size(150, 17);
            this.ORGLabel.Text = "Тип зависимости";
            // 
            // dependTypeDbcComboBox
            // 
            this.dependTypeDbcComboBox.Location = new System.Drawing.Point(170, 377);
            this.dependTypeDbcComboBox.Name = "dependTypeDbcComboBox";
            this.dependTypeDbcComboBox.Size = new System.Drawing.Size(310, 23);
            this.dependTypeDbcComboBox.TabIndex = 14;
            // 
            // PayParametrGroupForm
            // 
            this.ClientSize = new System.Drawing.Size(492, 450);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.NameTextBox);
            this.Controls.Add(this.AddLinkLabel);
            this.Controls.Add(this.DelLinkLabel);
            this.Controls.Add(this.label2);
            this.Controls.Add(this.groupPathsListView);
            this.Controls.Add(this.label3);
            this.Controls.Add(this.paramNamedbcTextBox);
            this.Controls.Add(this.IsMainDbcCheckBox);
            this.Controls.Add(this.label4);
            this.Controls.Add(this.ParamOrderVCLibNumBox);
            this.Controls.Add(this.label6);
            this.Controls.Add(this.mainParametrLinkBox);
            this.Controls.Add(this.ORGLabel);
            this.Controls.Add(this.dependTypeDbcComboBox);
            this.Name = "PayParametrGroupForm";
            this.Text = "Группа параметров оплаты";
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
