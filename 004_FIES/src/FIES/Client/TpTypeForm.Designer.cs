namespace FIES.Client
{
    [VCLib.Patterns.Client.DataEntryForm.DataForm("FIES.TP_TYPE")]
    partial class TpTypeForm
    {
        public TpTypeForm()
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
            this.IsActiveDbcCheckBox = new PriteTra.UI.DbcCheckBox();
            this.NameLabel = new System.Windows.Forms.Label();
            this.IsActiveLabel = new System.Windows.Forms.Label();
            this.PriorityLabel = new System.Windows.Forms.Label();
            this.PriorityFIESNumBox = new PriteTra.UI.FIESNumBox();
            this.TpCostItemLabel = new System.Windows.Forms.Label();
            this.ownerVCLibLinkBox = new PriteTra.UI.VCLibLinkBox();
            this.dependenciesDbcDataGridView = new FIES.Client.DbcDataGridView();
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
            // IsActiveLabel
            // 
            this.IsActiveLabel.Location = new System.Drawing.Point(12, 42);
            this.IsActiveLabel.Name = "IsActiveLabel";
            this.IsActiveLabel.Size = new System.Drawing.Size(150, 17);
            this.IsActiveLabel.Text = "Действует";
            // 
            // IsActiveDbcCheckBox
            // 
            this.IsActiveDbcCheckBox.Location = new System.Drawing.Point(170, 39);
            this.IsActiveDbcCheckBox.Name = "IsActiveDbcCheckBox";
            this.IsActiveDbcCheckBox.Size = new System.Drawing.Size(310, 23);
            this.IsActiveDbcCheckBox.TabIndex = 3;
            this.IsActiveDbcCheckBox.Text = "Действует";
            this.IsActiveDbcCheckBox.DataPath = "IsActive";
            // 
            // PriorityLabel
            // 
            this.PriorityLabel.Location = new System.Drawing.Point(12, 69);
            this.PriorityLabel.Name = "PriorityLabel";
            this.PriorityLabel.Size = new System.Drawing.Size(150, 17);
            this.PriorityLabel.Text = "Порядок";
            // 
            // PriorityFIESNumBox
            // 
            this.PriorityFIESNumBox.Location = new System.Drawing.Point(170, 66);
            this.PriorityFIESNumBox.Name = "PriorityFIESNumBox";
            this.PriorityFIESNumBox.Size = new System.Drawing.Size(310, 23);
            this.PriorityFIESNumBox.TabIndex = 5;
            this.PriorityFIESNumBox.DataPath = "Position";
            // 
            // TpCostItemLabel
            // 
            this.TpCostItemLabel.Location = new System.Drawing.Point(12, 96);
            this.TpCostItemLabel.Name = "TpCostItemLabel";
            this.TpCostItemLabel.Size = new System.Drawing.Size(150, 17);
            this.TpCostItemLabel.Text = "Вышестоящий вид";
            // 
            // ownerVCLibLinkBox
            // 
            this.ownerVCLibLinkBox.Location = new System.Drawing.Point(170, 93);
            this.ownerVCLibLinkBox.Name = "ownerVCLibLinkBox";
            this.ownerVCLibLinkBox.Size = new System.Drawing.Size(310, 23);
            this.ownerVCLibLinkBox.TabIndex = 7;
            this.ownerVCLibLinkBox.DataPath = "OwnerTpType";
            // 
            // dependenciesDbcDataGridView
            // 
            this.dependenciesDbcDataGridView.Location = new System.Drawing.Point(12, 120);
            this.dependenciesDbcDataGridView.Name = "dependenciesDbcDataGridView";
            this.dependenciesDbcDataGridView.Size = new System.Drawing.Size(468, 150);
            this.dependenciesDbcDataGridView.TabIndex = 8;
            this.dependenciesDbcDataGridView.DataPath = "TpTypeDependencySettings";
            // 
            // TpTypeForm
            // 
            this.ClientSize = new System.Drawing.Size(492, 320);
            this.Controls.Add(this.NameLabel);
            this.Controls.Add(this.NameDbcTextBox);
            this.Controls.Add(this.IsActiveLabel);
            this.Controls.Add(this.IsActiveDbcCheckBox);
            this.Controls.Add(this.PriorityLabel);
            this.Controls.Add(this.PriorityFIESNumBox);
            this.Controls.Add(this.TpCostItemLabel);
            this.Controls.Add(this.ownerVCLibLinkBox);
            this.Controls.Add(this.dependenciesDbcDataGridView);
            this.Name = "TpTypeForm";
            this.Text = "Вид помощи";
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
