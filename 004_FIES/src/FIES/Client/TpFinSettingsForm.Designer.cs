namespace FIES.Client
{
    [VCLib.Patterns.Client.DataEntryForm.DataForm("FIES.TP_FIN_SETTINGS")]
    partial class TpFinSettingsForm
    {
        public TpFinSettingsForm()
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
            this.tabControl1 = new System.Windows.Forms.TabControl();
            this.tabPage1 = new System.Windows.Forms.TabPage();
            this.tpfintypesListView = new FIES.Client.DbcListView2();
            this.columnHeader1 = new System.Windows.Forms.ColumnHeader();
            this.columnHeader19 = new System.Windows.Forms.ColumnHeader();
            this.addButton = new System.Windows.Forms.Button();
            this.dellButton = new System.Windows.Forms.Button();
            this.downButton = new System.Windows.Forms.Button();
            this.upButton = new System.Windows.Forms.Button();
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
            // columnHeader1
            // 
            this.columnHeader1.Width = 220;
            this.columnHeader1.Tag = "Priority";
            this.columnHeader1.Text = "Приоритет";
            // 
            // columnHeader19
            // 
            this.columnHeader19.Width = 220;
            this.columnHeader19.Tag = "TpFinType";
            this.columnHeader19.Text = "Тип финансирования";
            // 
            // tpfintypesListView
            // 
            this.tpfintypesListView.Location = new System.Drawing.Point(12, 39);
            this.tpfintypesListView.Name = "tpfintypesListView";
            this.tpfintypesListView.Size = new System.Drawing.Size(468, 150);
            this.tpfintypesListView.TabIndex = 2;
            this.tpfintypesListView.DataPath = "TpFinTypeLinks";
            this.tpfintypesListView.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {this.columnHeader1, this.columnHeader19});
            // 
            // addButton
            // 
            this.addButton.Location = new System.Drawing.Point(12, 193);
            this.addButton.Name = "addButton";
            this.addButton.Size = new System.Drawing.Size(150, 23);
            this.addButton.Text = "Добавить";
            this.addButton.TabIndex = 3;
            // 
            // dellButton
            // 
            this.dellButton.Location = new System.Drawing.Point(168, 193);
            this.dellButton.Name = "dellButton";
            this.dellButton.Size = new System.Drawing.Size(150, 23);
            this.dellButton.Text = "Удалить";
            this.dellButton.TabIndex = 4;
            // 
            // downButton
            // 
            this.downButton.Location = new System.Drawing.Point(324, 193);
            this.downButton.Name = "downButton";
            this.downButton.Size = new System.Drawing.Size(150, 23);
            this.downButton.Text = "Вниз";
            this.downButton.TabIndex = 5;
            // 
            // upButton
            // 
            this.upButton.Location = new System.Drawing.Point(480, 193);
            this.upButton.Name = "upButton";
            this.upButton.Size = new System.Drawing.Size(150, 23);
            this.upButton.Text = "Вверх";
            this.upButton.TabIndex = 6;
            // 
            // TpFinSettingsForm
            // 
            // 
            // tabPage1
            // 
            this.tabPage1.Controls.Add(this.NameLabel);
            this.tabPage1.Controls.Add(this.NameDbcTextBox);
            this.tabPage1.Controls.Add(this.tpfintypesListView);
            this.tabPage1.Controls.Add(this.addButton);
            this.tabPage1.Controls.Add(this.dellButton);
            this.tabPage1.Controls.Add(this.downButton);
            this.tabPage1.Controls.Add(this.upButton);
            this.tabPage1.Name = "tabPage1";
            this.tabPage1.Text = "Основные";
            this.tabPage1.UseVisualStyleBackColor = true;
            // 
            // tabControl1
            // 
            this.tabControl1.Controls.AddRange(new System.Windows.Forms.Control[] {this.tabPage1});
            this.tabControl1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tabControl1.Name = "tabControl1";
            this.ClientSize = new System.Drawing.Size(504, 376);
            this.Controls.Add(this.tabControl1);
            this.Name = "TpFinSettingsForm";
            this.Text = "Настройки финансирования";
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
