namespace FIES.Client
{
    [VCLib.Patterns.Client.DataEntryForm.DataForm("FIES.USERS")]
    partial class UserForm
    {
        public UserForm()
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
            this.UserTabControl = new System.Windows.Forms.TabControl();
            this.SettingsTabPage = new System.Windows.Forms.TabPage();
            this.label4 = new System.Windows.Forms.Label();
            this.SmoVcLibLinkBox = new PriteTra.UI.VCLibLinkBox();
            this.label5 = new System.Windows.Forms.Label();
            this.TfomsBranchLinkBox = new PriteTra.UI.VCLibLinkBox();
            this.label6 = new System.Windows.Forms.Label();
            this.moLinkBox = new PriteTra.UI.VCLibLinkBox();
            this.baseUserForm = new PriteTra.UI.FIESForms.BaseUserForm();
            this.SuspendLayout();
            // 
            // label4
            // 
            this.label4.Location = new System.Drawing.Point(12, 15);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(150, 17);
            this.label4.Text = "СМО";
            // 
            // SmoVcLibLinkBox
            // 
            this.SmoVcLibLinkBox.Location = new System.Drawing.Point(170, 12);
            this.SmoVcLibLinkBox.Name = "SmoVcLibLinkBox";
            this.SmoVcLibLinkBox.Size = new System.Drawing.Size(310, 23);
            this.SmoVcLibLinkBox.TabIndex = 1;
            this.SmoVcLibLinkBox.DataPath = "Smo";
            // 
            // label5
            // 
            this.label5.Location = new System.Drawing.Point(12, 42);
            this.label5.Name = "label5";
            this.label5.Size = new System.Drawing.Size(150, 17);
            this.label5.Text = "Филиал ТФОМС";
            // 
            // TfomsBranchLinkBox
            // 
            this.TfomsBranchLinkBox.Location = new System.Drawing.Point(170, 39);
            this.TfomsBranchLinkBox.Name = "TfomsBranchLinkBox";
            this.TfomsBranchLinkBox.Size = new System.Drawing.Size(310, 23);
            this.TfomsBranchLinkBox.TabIndex = 3;
            this.TfomsBranchLinkBox.DataPath = "TfomsBranch";
            // 
            // label6
            // 
            this.label6.Location = new System.Drawing.Point(12, 69);
            this.label6.Name = "label6";
            this.label6.Size = new System.Drawing.Size(150, 17);
            this.label6.Text = "МО";
            // 
            // moLinkBox
            // 
            this.moLinkBox.Location = new System.Drawing.Point(170, 66);
            this.moLinkBox.Name = "moLinkBox";
            this.moLinkBox.Size = new System.Drawing.Size(310, 23);
            this.moLinkBox.TabIndex = 5;
            this.moLinkBox.DataPath = "Mo";
            // 
            // baseUserForm
            // 
            this.baseUserForm.Location = new System.Drawing.Point(170, 93);
            this.baseUserForm.Name = "baseUserForm";
            this.baseUserForm.Size = new System.Drawing.Size(310, 100);
            this.baseUserForm.TabIndex = 6;
            // 
            // UserForm
            // 
            // 
            // SettingsTabPage
            // 
            this.SettingsTabPage.Controls.Add(this.label4);
            this.SettingsTabPage.Controls.Add(this.SmoVcLibLinkBox);
            this.SettingsTabPage.Controls.Add(this.label5);
            this.SettingsTabPage.Controls.Add(this.TfomsBranchLinkBox);
            this.SettingsTabPage.Controls.Add(this.label6);
            this.SettingsTabPage.Controls.Add(this.moLinkBox);
            this.SettingsTabPage.Controls.Add(this.baseUserForm);
            this.SettingsTabPage.Name = "SettingsTabPage";
            this.SettingsTabPage.Text = "Основные";
            this.SettingsTabPage.UseVisualStyleBackColor = true;
            // 
            // UserTabControl
            // 
            this.UserTabControl.Controls.AddRange(new System.Windows.Forms.Control[] {this.SettingsTabPage});
            this.UserTabControl.Dock = System.Windows.Forms.DockStyle.Fill;
            this.UserTabControl.Name = "UserTabControl";
            this.ClientSize = new System.Drawing.Size(504, 376);
            this.Controls.Add(this.UserTabControl);
            this.Name = "UserForm";
            this.Text = "Пользователь";
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
