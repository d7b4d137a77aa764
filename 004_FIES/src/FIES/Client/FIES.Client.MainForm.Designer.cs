namespace FIES.Client
{
    partial class MainForm
    {
        private System.ComponentModel.IContainer components = null;

        public MainForm()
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
            this.leftNavPanel = new VCLib.Client.CustomNavigationPane();
            this.msgPage = new DevExpress.XtraBars.Navigation.NavigationPage();
            this.SuspendLayout();
            // 
            // msgPage
            // 
            this.msgPage.Caption = "Сообщения";
            this.msgPage.Name = "msgPage";
            // 
            // leftNavPanel
            // 
            this.leftNavPanel.Dock = System.Windows.Forms.DockStyle.Left;
            this.leftNavPanel.Name = "leftNavPanel";
            this.leftNavPanel.Width = 260;
            this.leftNavPanel.AddPage(this.msgPage);
            // 
            // MainForm
            // 
            this.ClientSize = new System.Drawing.Size(1024, 700);
            this.Controls.Add(this.leftNavPanel);
            this.Name = "MainForm";
            this.Text = "CALDANIX";
            this.WindowState = System.Windows.Forms.FormWindowState.Maximized;
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
