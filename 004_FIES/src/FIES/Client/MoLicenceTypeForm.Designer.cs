namespace FIES.Client
{
    [VCLib.Patterns.Client.DataEntryForm.DataForm("FIES.MO_LICENCE_TYPE")]
    partial class MoLicenceTypeForm
    {
        public MoLicenceTypeForm()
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
            this.LinkMoLicenceTypeMedicalServicesDbcListView2 = new PriteTra.UI.DbcListView2();
            this.LinkMoLicenceTypeMedicalServicesLabel = new System.Windows.Forms.Label();
            this.medServiceAddlinkLabel = new System.Windows.Forms.LinkLabel();
            this.medServicelinkDelLabel = new System.Windows.Forms.LinkLabel();
            this.label1 = new System.Windows.Forms.Label();
            this.label2 = new System.Windows.Forms.Label();
            this.CodeNumBox1 = new PriteTra.UI.FIESNumBox();
            this.NameTextBox1 = new PriteTra.UI.DbcTextBox();
            this.SuspendLayout();
            // 
            // LinkMoLicenceTypeMedicalServicesLabel
            // 
            this.LinkMoLicenceTypeMedicalServicesLabel.Location = new System.Drawing.Point(12, 15);
            this.LinkMoLicenceTypeMedicalServicesLabel.Name = "LinkMoLicenceTypeMedicalServicesLabel";
            this.LinkMoLicenceTypeMedicalServicesLabel.Size = new System.Drawing.Size(150, 17);
            this.LinkMoLicenceTypeMedicalServicesLabel.Text = "Медицинские услуги";
            // 
            // LinkMoLicenceTypeMedicalServicesDbcListView2
            // 
            this.LinkMoLicenceTypeMedicalServicesDbcListView2.Location = new System.Drawing.Point(12, 34);
            this.LinkMoLicenceTypeMedicalServicesDbcListView2.Name = "LinkMoLicenceTypeMedicalServicesDbcListView2";
            this.LinkMoLicenceTypeMedicalServicesDbcListView2.Size = new System.Drawing.Size(468, 150);
            this.LinkMoLicenceTypeMedicalServicesDbcListView2.TabIndex = 1;
            this.LinkMoLicenceTypeMedicalServicesDbcListView2.DataPath = "LinkMoLicenceTypeMedicalServices";
            // 
            // medServiceAddlinkLabel
            // 
            this.medServiceAddlinkLabel.Location = new System.Drawing.Point(170, 188);
            this.medServiceAddlinkLabel.Name = "medServiceAddlinkLabel";
            this.medServiceAddlinkLabel.Size = new System.Drawing.Size(310, 23);
            this.medServiceAddlinkLabel.TabIndex = 2;
            this.medServiceAddlinkLabel.Text = "Добавить";
            // 
            // medServicelinkDelLabel
            // 
            this.medServicelinkDelLabel.Location = new System.Drawing.Point(170, 215);
            this.medServicelinkDelLabel.Name = "medServicelinkDelLabel";
            this.medServicelinkDelLabel.Size = new System.Drawing.Size(310, 23);
            this.medServicelinkDelLabel.TabIndex = 3;
            this.medServicelinkDelLabel.Text = "Удалить";
            // 
            // label1
            // 
            this.label1.Location = new System.Drawing.Point(12, 245);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(150, 17);
            this.label1.Text = "Код";
            // 
            // CodeNumBox1
            // 
            this.CodeNumBox1.Location = new System.Drawing.Point(170, 242);
            this.CodeNumBox1.Name = "CodeNumBox1";
            this.CodeNumBox1.Size = new System.Drawing.Size(310, 23);
            this.CodeNumBox1.TabIndex = 5;
            this.CodeNumBox1.DataPath = "Code";
            // 
            // label2
            // 
            this.label2.Location = new System.Drawing.Point(12, 272);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(150, 17);
            this.label2.Text = "Наименование";
            // 
            // NameTextBox1
            // 
            this.NameTextBox1.Location = new System.Drawing.Point(170, 269);
            this.NameTextBox1.Name = "NameTextBox1";
            this.NameTextBox1.Size = new System.Drawing.Size(310, 23);
            this.NameTextBox1.TabIndex = 7;
            this.NameTextBox1.DataPath = "Name";
            // 
            // MoLicenceTypeForm
            // 
            this.ClientSize = new System.Drawing.Size(492, 342);
            this.Controls.Add(this.LinkMoLicenceTypeMedicalServicesLabel);
            this.Controls.Add(this.LinkMoLicenceTypeMedicalServicesDbcListView2);
            this.Controls.Add(this.medServiceAddlinkLabel);
            this.Controls.Add(this.medServicelinkDelLabel);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.CodeNumBox1);
            this.Controls.Add(this.label2);
            this.Controls.Add(this.NameTextBox1);
            this.Name = "MoLicenceTypeForm";
            this.Text = "Вид лицензии";
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
