namespace FIES.Client
{
    [VCLib.Patterns.Client.DataEntryForm.DataForm("FIES.PLAN_REQUEST_ATTACHMENT_FILE")]
    partial class PlanRequestAttachmentFileForm
    {
        public PlanRequestAttachmentFileForm()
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
            this.addAttachDocAddlinkLabel = new System.Windows.Forms.LinkLabel();
            this.delAttachDoclinkDelLabel = new System.Windows.Forms.LinkLabel();
            this.LinkMoLicenceTypeMedicalServicesLabel = new System.Windows.Forms.Label();
            this.AttachDocDbcListView2 = new PriteTra.UI.DbcListView2();
            this.SuspendLayout();
            // 
            // addAttachDocAddlinkLabel
            // 
            this.addAttachDocAddlinkLabel.Location = new System.Drawing.Point(170, 12);
            this.addAttachDocAddlinkLabel.Name = "addAttachDocAddlinkLabel";
            this.addAttachDocAddlinkLabel.Size = new System.Drawing.Size(310, 23);
            this.addAttachDocAddlinkLabel.TabIndex = 0;
            this.addAttachDocAddlinkLabel.Text = "Добавить";
            // 
            // delAttachDoclinkDelLabel
            // 
            this.delAttachDoclinkDelLabel.Location = new System.Drawing.Point(170, 39);
            this.delAttachDoclinkDelLabel.Name = "delAttachDoclinkDelLabel";
            this.delAttachDoclinkDelLabel.Size = new System.Drawing.Size(310, 23);
            this.delAttachDoclinkDelLabel.TabIndex = 1;
            this.delAttachDoclinkDelLabel.Text = "Удалить";
            // 
            // LinkMoLicenceTypeMedicalServicesLabel
            // 
            this.LinkMoLicenceTypeMedicalServicesLabel.Location = new System.Drawing.Point(12, 69);
            this.LinkMoLicenceTypeMedicalServicesLabel.Name = "LinkMoLicenceTypeMedicalServicesLabel";
            this.LinkMoLicenceTypeMedicalServicesLabel.Size = new System.Drawing.Size(150, 17);
            this.LinkMoLicenceTypeMedicalServicesLabel.Text = "Вложения";
            // 
            // AttachDocDbcListView2
            // 
            this.AttachDocDbcListView2.Location = new System.Drawing.Point(12, 88);
            this.AttachDocDbcListView2.Name = "AttachDocDbcListView2";
            this.AttachDocDbcListView2.Size = new System.Drawing.Size(468, 150);
            this.AttachDocDbcListView2.TabIndex = 3;
            // 
            // PlanRequestAttachmentFileForm
            // 
            this.ClientSize = new System.Drawing.Size(492, 288);
            this.Controls.Add(this.addAttachDocAddlinkLabel);
            this.Controls.Add(this.delAttachDoclinkDelLabel);
            this.Controls.Add(this.LinkMoLicenceTypeMedicalServicesLabel);
            this.Controls.Add(this.AttachDocDbcListView2);
            this.Name = "PlanRequestAttachmentFileForm";
            this.Text = "Вложение заявки";
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
