namespace FIES.Client
{
    [VCLib.Patterns.Client.DataEntryForm.DataForm("FIES.TFOMS_BRANCH")]
    partial class TfomsBranchForm
    {
        public TfomsBranchForm()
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
            this.BranchCodeDbcTextBox = new PriteTra.UI.DbcTextBox();
            this.NameDbcTextBox = new PriteTra.UI.DbcTextBox();
            this.DateAddVCLibDateBox = new PriteTra.UI.VCLibDateBox();
            this.AddressStringDbcTextBox = new PriteTra.UI.DbcTextBox();
            this.NameFullDbcTextBox = new PriteTra.UI.DbcTextBox();
            this.RegistryPhonesDbcTextBox = new PriteTra.UI.DbcTextBox();
            this.IsActiveDbcCheckBox = new PriteTra.UI.DbcCheckBox();
            this.BranchCodeLabel = new System.Windows.Forms.Label();
            this.NameLabel = new System.Windows.Forms.Label();
            this.DateAddLabel = new System.Windows.Forms.Label();
            this.DateRemoveLabel = new System.Windows.Forms.Label();
            this.AddressStringLabel = new System.Windows.Forms.Label();
            this.NameFullLabel = new System.Windows.Forms.Label();
            this.RegistryPhonesLabel = new System.Windows.Forms.Label();
            this.tabControl1 = new System.Windows.Forms.TabControl();
            this.tabPage1 = new System.Windows.Forms.TabPage();
            this.tabPage2 = new System.Windows.Forms.TabPage();
            this.DelMoLinkLabel = new System.Windows.Forms.LinkLabel();
            this.AddMoLinkLabel = new System.Windows.Forms.LinkLabel();
            this.MoListView = new FIES.Client.DbcListView2();
            this.columnHeader1 = new System.Windows.Forms.ColumnHeader();
            this.DateRemoveVCLibDateBox = new PriteTra.UI.VCLibDateBox();
            this.SuspendLayout();
            // 
            // BranchCodeLabel
            // 
            this.BranchCodeLabel.Location = new System.Drawing.Point(12, 15);
            this.BranchCodeLabel.Name = "BranchCodeLabel";
            this.BranchCodeLabel.Size = new System.Drawing.Size(150, 17);
            this.BranchCodeLabel.Text = "Код филиала";
            // 
            // BranchCodeDbcTextBox
            // 
            this.BranchCodeDbcTextBox.Location = new System.Drawing.Point(170, 12);
            this.BranchCodeDbcTextBox.Name = "BranchCodeDbcTextBox";
            this.BranchCodeDbcTextBox.Size = new System.Drawing.Size(310, 23);
            this.BranchCodeDbcTextBox.TabIndex = 1;
            this.BranchCodeDbcTextBox.DataPath = "BranchCode";
            // 
            // NameLabel
            // 
            this.NameLabel.Location = new System.Drawing.Point(12, 42);
            this.NameLabel.Name = "NameLabel";
            this.NameLabel.Size = new System.Drawing.Size(150, 17);
            this.NameLabel.Text = "Наименование";
            // 
            // NameDbcTextBox
            // 
            this.NameDbcTextBox.Location = new System.Drawing.Point(170, 39);
            this.NameDbcTextBox.Name = "NameDbcTextBox";
            this.NameDbcTextBox.Size = new System.Drawing.Size(310, 23);
            this.NameDbcTextBox.TabIndex = 3;
            this.NameDbcTextBox.DataPath = "Name";
            // 
            // DateAddLabel
            // 
            this.DateAddLabel.Location = new System.Drawing.Point(12, 69);
            this.DateAddLabel.Name = "DateAddLabel";
            this.DateAddLabel.Size = new System.Drawing.Size(150, 17);
            this.DateAddLabel.Text = "Дата включения";
            // 
            // DateAddVCLibDateBox
            // 
            this.DateAddVCLibDateBox.Location = new System.Drawing.Point(170, 66);
            this.DateAddVCLibDateBox.Name = "DateAddVCLibDateBox";
            this.DateAddVCLibDateBox.Size = new System.Drawing.Size(310, 23);
            this.DateAddVCLibDateBox.TabIndex = 5;
            this.DateAddVCLibDateBox.DataPath = "DateAdd";
            // 
            // AddressStringLabel
            // 
            this.AddressStringLabel.Location = new System.Drawing.Point(12, 96);
            this.AddressStringLabel.Name = "AddressStringLabel";
            this.AddressStringLabel.Size = new System.Drawing.Size(150, 17);
            this.AddressStringLabel.Text = "Адрес";
            // 
            // AddressStringDbcTextBox
            // 
            this.AddressStringDbcTextBox.Location = new System.Drawing.Point(170, 93);
            this.AddressStringDbcTextBox.Name = "AddressStringDbcTextBox";
            this.AddressStringDbcTextBox.Size = new System.Drawing.Size(310, 23);
            this.AddressStringDbcTextBox.TabIndex = 7;
            this.AddressStringDbcTextBox.DataPath = "AddressString";
            // 
            // NameFullLabel
            // 
            this.NameFullLabel.Location = new System.Drawing.Point(12, 123);
            this.NameFullLabel.Name = "NameFullLabel";
            this.NameFullLabel.Size = new System.Drawing.Size(150, 17);
            this.NameFullLabel.Text = "Полное наименование";
            // 
            // NameFullDbcTextBox
            // 
            this.NameFullDbcTextBox.Location = new System.Drawing.Point(170, 120);
            this.NameFullDbcTextBox.Name = "NameFullDbcTextBox";
            this.NameFullDbcTextBox.Size = new System.Drawing.Size(310, 23);
            this.NameFullDbcTextBox.TabIndex = 9;
            this.NameFullDbcTextBox.DataPath = "NameFull";
            // 
            // RegistryPhonesLabel
            // 
            this.RegistryPhonesLabel.Location = new System.Drawing.Point(12, 150);
            this.RegistryPhonesLabel.Name = "RegistryPhonesLabel";
            this.RegistryPhonesLabel.Size = new System.Drawing.Size(150, 17);
            this.RegistryPhonesLabel.Text = "Телефоны регистратуры";
            // 
            // RegistryPhonesDbcTextBox
            // 
            this.RegistryPhonesDbcTextBox.Location = new System.Drawing.Point(170, 147);
            this.RegistryPhonesDbcTextBox.Name = "RegistryPhonesDbcTextBox";
            this.RegistryPhonesDbcTextBox.Size = new System.Drawing.Size(310, 23);
            this.RegistryPhonesDbcTextBox.TabIndex = 11;
            this.RegistryPhonesDbcTextBox.DataPath = "RegistryPhones";
            // 
            // IsActiveDbcCheckBox
            // 
            this.IsActiveDbcCheckBox.Location = new System.Drawing.Point(170, 174);
            this.IsActiveDbcCheckBox.Name = "IsActiveDbcCheckBox";
            this.IsActiveDbcCheckBox.Size = new System.Drawing.Size(310, 23);
            this.IsActiveDbcCheckBox.TabIndex = 12;
            this.IsActiveDbcCheckBox.Text = "Действует";
            this.IsActiveDbcCheckBox.DataPath = "IsActive";
            // 
            // DelMoLinkLabel
            // 
            this.DelMoLinkLabel.Location = new System.Drawing.Point(170, 201);
            this.DelMoLinkLabel.Name = "DelMoLinkLabel";
            this.DelMoLinkLabel.Size = new System.Drawing.Size(310, 23);
            this.DelMoLinkLabel.TabIndex = 13;
            this.DelMoLinkLabel.Text = "Удалить";
            // 
            // AddMoLinkLabel
            // 
            this.AddMoLinkLabel.Location = new System.Drawing.Point(170, 228);
            this.AddMoLinkLabel.Name = "AddMoLinkLabel";
            this.AddMoLinkLabel.Size = new System.Drawing.Size(310, 23);
            this.AddMoLinkLabel.TabIndex = 14;
            this.AddMoLinkLabel.Text = "Добавить";
            // 
            // columnHeader1
            // 
            this.columnHeader1.Width = 440;
            this.columnHeader1.Tag = "TfomsBranch";
            this.columnHeader1.Text = "Филиал ТФОМС";
            // 
            // MoListView
            // 
            this.MoListView.Name = "MoListView";
            this.MoListView.TabIndex = 15;
            this.MoListView.DataPath = "TfomsBranchMos";
            this.MoListView.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {this.columnHeader1});
            this.MoListView.Dock = System.Windows.Forms.DockStyle.Fill;
            // 
            // DateRemoveLabel
            // 
            this.DateRemoveLabel.Location = new System.Drawing.Point(12, 258);
            this.DateRemoveLabel.Name = "DateRemoveLabel";
            this.DateRemoveLabel.Size = new System.Drawing.Size(150, 17);
            this.DateRemoveLabel.Text = "Дата исключения";
            // 
            // DateRemoveVCLibDateBox
            // 
            this.DateRemoveVCLibDateBox.Location = new System.Drawing.Point(170, 255);
            this.DateRemoveVCLibDateBox.Name = "DateRemoveVCLibDateBox";
            this.DateRemoveVCLibDateBox.Size = new System.Drawing.Size(310, 23);
            this.DateRemoveVCLibDateBox.TabIndex = 17;
            this.DateRemoveVCLibDateBox.DataPath = "DateRemove";
            // 
            // TfomsBranchForm
            // 
            // 
            // tabPage1
            // 
            this.tabPage1.Controls.Add(this.BranchCodeLabel);
            this.tabPage1.Controls.Add(this.BranchCodeDbcTextBox);
            this.tabPage1.Controls.Add(this.NameLabel);
            this.tabPage1.Controls.Add(this.NameDbcTextBox);
            this.tabPage1.Controls.Add(this.DateAddLabel);
            this.tabPage1.Controls.Add(this.DateAddVCLibDateBox);
            this.tabPage1.Controls.Add(this.AddressStringLabel);
            this.tabPage1.Controls.Add(this.AddressStringDbcTextBox);
            this.tabPage1.Controls.Add(this.NameFullLabel);
            this.tabPage1.Controls.Add(this.NameFullDbcTextBox);
            this.tabPage1.Controls.Add(this.RegistryPhonesLabel);
            this.tabPage1.Controls.Add(this.RegistryPhonesDbcTextBox);
            this.tabPage1.Controls.Add(this.IsActiveDbcCheckBox);
            this.tabPage1.Controls.Add(this.DelMoLinkLabel);
            this.tabPage1.Controls.Add(this.AddMoLinkLabel);
            this.tabPage1.Controls.Add(this.DateRemoveLabel);
            this.tabPage1.Controls.Add(this.DateRemoveVCLibDateBox);
            this.tabPage1.Name = "tabPage1";
            this.tabPage1.Text = "Основные";
            this.tabPage1.UseVisualStyleBackColor = true;
            // 
            // tabPage2
            // 
            this.tabPage2.Controls.Add(this.MoListView);
            this.tabPage2.Name = "tabPage2";
            this.tabPage2.Text = "МО";
            this.tabPage2.UseVisualStyleBackColor = true;
            // 
            // tabControl1
            // 
            this.tabControl1.Controls.AddRange(new System.Windows.Forms.Control[] {this.tabPage1, this.tabPage2});
            this.tabControl1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tabControl1.Name = "tabControl1";
            this.ClientSize = new System.Drawing.Size(504, 376);
            this.Controls.Add(this.tabControl1);
            this.Name = "TfomsBranchForm";
            this.Text = "Филиал ТФОМС";
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
