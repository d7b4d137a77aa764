namespace FIES.Client
{
    [VCLib.Patterns.Client.DataEntryForm.DataForm("FIES.MO_LICENCE")]
    partial class MoLicenceForm
    {
        public MoLicenceForm()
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
            this.MoLicenceTypeVCLibLinkBox = new PriteTra.UI.VCLibLinkBox();
            this.DateFromVCLibDateBox = new PriteTra.UI.VCLibDateBox();
            this.DateToVCLibDateBox = new PriteTra.UI.VCLibDateBox();
            this.MoLicenceTypeLabel = new System.Windows.Forms.Label();
            this.DateFromLabel = new System.Windows.Forms.Label();
            this.DateToLabel = new System.Windows.Forms.Label();
            this.SuspendLayout();
            // 
            // MoLicenceTypeLabel
            // 
            this.MoLicenceTypeLabel.Location = new System.Drawing.Point(12, 15);
            this.MoLicenceTypeLabel.Name = "MoLicenceTypeLabel";
            this.MoLicenceTypeLabel.Size = new System.Drawing.Size(150, 17);
            this.MoLicenceTypeLabel.Text = "Вид лицензии";
            // 
            // MoLicenceTypeVCLibLinkBox
            // 
            this.MoLicenceTypeVCLibLinkBox.Location = new System.Drawing.Point(170, 12);
            this.MoLicenceTypeVCLibLinkBox.Name = "MoLicenceTypeVCLibLinkBox";
            this.MoLicenceTypeVCLibLinkBox.Size = new System.Drawing.Size(310, 23);
            this.MoLicenceTypeVCLibLinkBox.TabIndex = 1;
            this.MoLicenceTypeVCLibLinkBox.DataPath = "MoLicenceType";
            // 
            // DateFromLabel
            // 
            this.DateFromLabel.Location = new System.Drawing.Point(12, 42);
            this.DateFromLabel.Name = "DateFromLabel";
            this.DateFromLabel.Size = new System.Drawing.Size(150, 17);
            this.DateFromLabel.Text = "Дата с";
            // 
            // DateFromVCLibDateBox
            // 
            this.DateFromVCLibDateBox.Location = new System.Drawing.Point(170, 39);
            this.DateFromVCLibDateBox.Name = "DateFromVCLibDateBox";
            this.DateFromVCLibDateBox.Size = new System.Drawing.Size(310, 23);
            this.DateFromVCLibDateBox.TabIndex = 3;
            this.DateFromVCLibDateBox.DataPath = "DateFrom";
            // 
            // DateToLabel
            // 
            this.DateToLabel.Location = new System.Drawing.Point(12, 69);
            this.DateToLabel.Name = "DateToLabel";
            this.DateToLabel.Size = new System.Drawing.Size(150, 17);
            this.DateToLabel.Text = "Дата по";
            // 
            // DateToVCLibDateBox
            // 
            this.DateToVCLibDateBox.Location = new System.Drawing.Point(170, 66);
            this.DateToVCLibDateBox.Name = "DateToVCLibDateBox";
            this.DateToVCLibDateBox.Size = new System.Drawing.Size(310, 23);
            this.DateToVCLibDateBox.TabIndex = 5;
            this.DateToVCLibDateBox.DataPath = "DateTo";
            // 
            // MoLicenceForm
            // 
            this.ClientSize = new System.Drawing.Size(492, 139);
            this.Controls.Add(this.MoLicenceTypeLabel);
            this.Controls.Add(this.MoLicenceTypeVCLibLinkBox);
            this.Controls.Add(this.DateFromLabel);
            this.Controls.Add(this.DateFromVCLibDateBox);
            this.Controls.Add(this.DateToLabel);
            this.Controls.Add(this.DateToVCLibDateBox);
            this.Name = "MoLicenceForm";
            this.Text = "Лицензия МО";
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
