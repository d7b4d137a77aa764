namespace FIES.Client
{
    [VCLib.Patterns.Client.DataEntryForm.DataForm("FIES.MO_LICENSE")]
    partial class MoLicenseForm
    {
        public MoLicenseForm()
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
            this.F003MoVCLibLinkBox = new PriteTra.UI.VCLibLinkBox();
            this.N_DOCDbcTextBox = new PriteTra.UI.DbcTextBox();
            this.D_STARTVCLibDateBox = new PriteTra.UI.VCLibDateBox();
            this.DATA_EVCLibDateBox = new PriteTra.UI.VCLibDateBox();
            this.F003MoLabel = new System.Windows.Forms.Label();
            this.N_DOCLabel = new System.Windows.Forms.Label();
            this.D_STARTLabel = new System.Windows.Forms.Label();
            this.DATA_ELabel = new System.Windows.Forms.Label();
            this.MoLicenseUslOksLabel = new System.Windows.Forms.Label();
            this.label1 = new System.Windows.Forms.Label();
            this.delUslOklinkLabel = new System.Windows.Forms.LinkLabel();
            this.addUslOklinkLabel = new System.Windows.Forms.LinkLabel();
            this.delProflinkLabel = new System.Windows.Forms.LinkLabel();
            this.addProflinkLabel = new System.Windows.Forms.LinkLabel();
            this.MoLicenseUslOksDataGrid = new FIES.Client.DbcDataGridView();
            this.profdbcDataGridView = new FIES.Client.DbcDataGridView();
            this.tableLayoutPanel1 = new System.Windows.Forms.TableLayoutPanel();
            this.panel2 = new System.Windows.Forms.Panel();
            this.panel4 = new System.Windows.Forms.Panel();
            this.panel1 = new System.Windows.Forms.Panel();
            this.panel3 = new System.Windows.Forms.Panel();
            this.panel5 = new System.Windows.Forms.Panel();
            this.SuspendLayout();
            // 
            // F003MoLabel
            // 
            this.F003MoLabel.Location = new System.Drawing.Point(12, 15);
            this.F003MoLabel.Name = "F003MoLabel";
            this.F003MoLabel.Size = new System.Drawing.Size(150, 17);
            this.F003MoLabel.Text = "МО";
            // 
            // F003MoVCLibLinkBox
            // 
            this.F003MoVCLibLinkBox.Location = new System.Drawing.Point(170, 12);
            this.F003MoVCLibLinkBox.Name = "F003MoVCLibLinkBox";
            this.F003MoVCLibLinkBox.Size = new System.Drawing.Size(310, 23);
            this.F003MoVCLibLinkBox.TabIndex = 1;
            this.F003MoVCLibLinkBox.DataPath = "Mo";
            // 
            // N_DOCLabel
            // 
            this.N_DOCLabel.Location = new System.Drawing.Point(12, 42);
            this.N_DOCLabel.Name = "N_DOCLabel";
            this.N_DOCLabel.Size = new System.Drawing.Size(150, 17);
            this.N_DOCLabel.Text = "Номер документа";
            // 
            // N_DOCDbcTextBox
            // 
            this.N_DOCDbcTextBox.Location = new System.Drawing.Point(170, 39);
            this.N_DOCDbcTextBox.Name = "N_DOCDbcTextBox";
            this.N_DOCDbcTextBox.Size = new System.Drawing.Size(310, 23);
            this.N_DOCDbcTextBox.TabIndex = 3;
            this.N_DOCDbcTextBox.DataPath = "N_DOC";
            // 
            // D_STARTLabel
            // 
            this.D_STARTLabel.Location = new System.Drawing.Point(12, 69);
            this.D_STARTLabel.Name = "D_STARTLabel";
            this.D_STARTLabel.Size = new System.Drawing.Size(150, 17);
            this.D_STARTLabel.Text = "Дата выдачи";
            // 
            // D_STARTVCLibDateBox
            // 
            this.D_STARTVCLibDateBox.Location = new System.Drawing.Point(170, 66);
            this.D_STARTVCLibDateBox.Name = "D_STARTVCLibDateBox";
            this.D_STARTVCLibDateBox.Size = new System.Drawing.Size(310, 23);
            this.D_STARTVCLibDateBox.TabIndex = 5;
            this.D_STARTVCLibDateBox.DataPath = "D_START";
            // 
            // DATA_ELabel
            // 
            this.DATA_ELabel.Location = new System.Drawing.Point(12, 96);
            this.DATA_ELabel.Name = "DATA_ELabel";
            this.DATA_ELabel.Size = new System.Drawing.Size(150, 17);
            this.DATA_ELabel.Text = "Дата окончания";
            // 
            // DATA_EVCLibDateBox
            // 
            this.DATA_EVCLibDateBox.Location = new System.Drawing.Point(170, 93);
            this.DATA_EVCLibDateBox.Name = "DATA_EVCLibDateBox";
            this.DATA_EVCLibDateBox.Size = new System.Drawing.Size(310, 23);
            this.DATA_EVCLibDateBox.TabIndex = 7;
            this.DATA_EVCLibDateBox.DataPath = "DATA_E";
            // 
            // delUslOklinkLabel
            // 
            this.delUslOklinkLabel.Location = new System.Drawing.Point(170, 120);
            this.delUslOklinkLabel.Name = "delUslOklinkLabel";
            this.delUslOklinkLabel.Size = new System.Drawing.Size(310, 23);
            this.delUslOklinkLabel.TabIndex = 8;
            this.delUslOklinkLabel.Text = "Удалить";
            // 
            // addUslOklinkLabel
            // 
            this.addUslOklinkLabel.Location = new System.Drawing.Point(170, 147);
            this.addUslOklinkLabel.Name = "addUslOklinkLabel";
            this.addUslOklinkLabel.Size = new System.Drawing.Size(310, 23);
            this.addUslOklinkLabel.TabIndex = 9;
            this.addUslOklinkLabel.Text = "Добавить";
            // 
            // delProflinkLabel
            // 
            this.delProflinkLabel.Location = new System.Drawing.Point(170, 174);
            this.delProflinkLabel.Name = "delProflinkLabel";
            this.delProflinkLabel.Size = new System.Drawing.Size(310, 23);
            this.delProflinkLabel.TabIndex = 10;
            this.delProflinkLabel.Text = "Удалить";
            // 
            // addProflinkLabel
            // 
            this.addProflinkLabel.Location = new System.Drawing.Point(170, 201);
            this.addProflinkLabel.Name = "addProflinkLabel";
            this.addProflinkLabel.Size = new System.Drawing.Size(310, 23);
            this.addProflinkLabel.TabIndex = 11;
            this.addProflinkLabel.Text = "Добавить";
            // 
            // MoLicenseUslOksLabel
            // 
            this.MoLicenseUslOksLabel.Location = new System.Drawing.Point(12, 231);
            this.MoLicenseUslOksLabel.Name = "MoLicenseUslOksLabel";
            this.MoLicenseUslOksLabel.Size = new System.Drawing.Size(150, 17);
            this.MoLicenseUslOksLabel.Text = "Условия оказания";
            // 
            // MoLicenseUslOksDataGrid
            // 
            this.MoLicenseUslOksDataGrid.Location = new System.Drawing.Point(12, 250);
            this.MoLicenseUslOksDataGrid.Name = "MoLicenseUslOksDataGrid";
            this.MoLicenseUslOksDataGrid.Size = new System.Drawing.Size(468, 150);
            this.MoLicenseUslOksDataGrid.TabIndex = 13;
            this.MoLicenseUslOksDataGrid.DataPath = "MoLicenseUslOks";
            this.MoLicenseUslOksDataGrid.Columns.Add(new System.Windows.Forms.DataGridViewTextBoxColumn { Name = "DateBeginColumn", HeaderText = "Дата начала", DataPropertyName = "DateBegin" });
            this.MoLicenseUslOksDataGrid.Columns.Add(new System.Windows.Forms.DataGridViewTextBoxColumn { Name = "DateEndColumn", HeaderText = "Дата окончания", DataPropertyName = "DateEnd" });
            // 
            // label1
            // 
            this.label1.Location = new System.Drawing.Point(12, 407);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(150, 17);
            this.label1.Text = "Условия оказания";
            // 
            // profdbcDataGridView
            // 
            this.profdbcDataGridView.Location = new System.Drawing.Point(12, 426);
            this.profdbcDataGridView.Name = "profdbcDataGridView";
            this.profdbcDataGridView.Size = new System.Drawing.Size(468, 150);
            this.profdbcDataGridView.TabIndex = 15;
            this.profdbcDataGridView.DataPath = "MoLicenseUslOks";
            this.profdbcDataGridView.Columns.Add(new System.Windows.Forms.DataGridViewTextBoxColumn { Name = "DateBeginColumn", HeaderText = "Дата начала", DataPropertyName = "DateBegin" });
            this.profdbcDataGridView.Columns.Add(new System.Windows.Forms.DataGridViewTextBoxColumn { Name = "DateEndColumn", HeaderText = "Дата окончания", DataPropertyName = "DateEnd" });
            // 
            // MoLicenseForm
            // 
            this.ClientSize = new System.Drawing.Size(492, 626);
            this.Controls.Add(this.F003MoLabel);
            this.Controls.Add(this.F003MoVCLibLinkBox);
            this.Controls.Add(this.N_DOCLabel);
            this.Controls.Add(this.N_DOCDbcTextBox);
            this.Controls.Add(this.D_STARTLabel);
            this.Controls.Add(this.D_STARTVCLibDateBox);
            this.Controls.Add(this.DATA_ELabel);
            this.Controls.Add(this.DATA_EVCLibDateBox);
            this.Controls.Add(this.delUslOklinkLabel);
            this.Controls.Add(this.addUslOklinkLabel);
            this.Controls.Add(this.delProflinkLabel);
            this.Controls.Add(this.addProflinkLabel);
            this.Controls.Add(this.MoLicenseUslOksLabel);
            this.Controls.Add(this.MoLicenseUslOksDataGrid);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.profdbcDataGridView);
            this.Name = "MoLicenseForm";
            this.Text = "Лицензия МО";
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
