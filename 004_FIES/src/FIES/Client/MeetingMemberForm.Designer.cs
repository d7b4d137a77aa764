namespace FIES.Client
{
    [VCLib.Patterns.Client.DataEntryForm.DataForm("FIES.MEETING_MEMBER")]
    partial class MeetingMemberForm
    {
        public MeetingMemberForm()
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
            this.LastNameDbcTextBox = new PriteTra.UI.DbcTextBox();
            this.FirstNameDbcTextBox = new PriteTra.UI.DbcTextBox();
            this.PatronymicDbcTextBox = new PriteTra.UI.DbcTextBox();
            this.MoVCLibLinkBox = new PriteTra.UI.VCLibLinkBox();
            this.SuspendLayout();
            // 
            // LastNameDbcTextBox
            // 
            this.LastNameDbcTextBox.Location = new System.Drawing.Point(170, 12);
            this.LastNameDbcTextBox.Name = "LastNameDbcTextBox";
            this.LastNameDbcTextBox.Size = new System.Drawing.Size(310, 23);
            this.LastNameDbcTextBox.TabIndex = 0;
            this.LastNameDbcTextBox.DataPath = "LastName";
            // 
            // FirstNameDbcTextBox
            // 
            this.FirstNameDbcTextBox.Location = new System.Drawing.Point(170, 39);
            this.FirstNameDbcTextBox.Name = "FirstNameDbcTextBox";
            this.FirstNameDbcTextBox.Size = new System.Drawing.Size(310, 23);
            this.FirstNameDbcTextBox.TabIndex = 1;
            this.FirstNameDbcTextBox.DataPath = "FirstName";
            // 
            // PatronymicDbcTextBox
            // 
            this.PatronymicDbcTextBox.Location = new System.Drawing.Point(170, 66);
            this.PatronymicDbcTextBox.Name = "PatronymicDbcTextBox";
            this.PatronymicDbcTextBox.Size = new System.Drawing.Size(310, 23);
            this.PatronymicDbcTextBox.TabIndex = 2;
            this.PatronymicDbcTextBox.DataPath = "Patronymic";
            // 
            // MoVCLibLinkBox
            // 
            this.MoVCLibLinkBox.Location = new System.Drawing.Point(170, 93);
            this.MoVCLibLinkBox.Name = "MoVCLibLinkBox";
            this.MoVCLibLinkBox.Size = new System.Drawing.Size(310, 23);
            this.MoVCLibLinkBox.TabIndex = 3;
            this.MoVCLibLinkBox.DataPath = "Mo";
            // 
            // MeetingMemberForm
            // 
            this.ClientSize = new System.Drawing.Size(492, 166);
            this.Controls.Add(this.LastNameDbcTextBox);
            this.Controls.Add(this.FirstNameDbcTextBox);
            this.Controls.Add(this.PatronymicDbcTextBox);
            this.Controls.Add(this.MoVCLibLinkBox);
            this.Name = "MeetingMemberForm";
            this.Text = "Участник заседания";
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
