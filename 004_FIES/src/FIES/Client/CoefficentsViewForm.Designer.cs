namespace FIES.Client
{
    partial class CoefficentsViewForm
    {
        public CoefficentsViewForm()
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
            this.elementHost1 = new System.Windows.Forms.Integration.ElementHost();
            this.coefficentsViewer = new FIES.Client.DataForms.Financial_Forms.WPF.Controls.CoefficentsViewer();
            this.SuspendLayout();
            // 
            // elementHost1
            // 
            this.elementHost1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.elementHost1.Location = new System.Drawing.Point(0, 0);
            this.elementHost1.Name = "elementHost1";
            this.elementHost1.Size = new System.Drawing.Size(800, 500);
            this.elementHost1.TabIndex = 0;
            this.elementHost1.Child = this.coefficentsViewer;
            // 
            // CoefficentsViewForm
            // 
            this.ClientSize = new System.Drawing.Size(800, 500);
            this.Controls.Add(this.elementHost1);
            this.Name = "CoefficentsViewForm";
            this.Text = "Коэффициенты";
            this.ResumeLayout(false);
        }
    }
}
