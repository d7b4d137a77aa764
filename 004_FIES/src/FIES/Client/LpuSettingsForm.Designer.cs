namespace FIES.Client
{
    [VCLib.Patterns.Client.DataEntryForm.DataForm("FIES.LPU_MODULE_SETTINGS")]
    partial class LpuSettingsForm
    {
        public LpuSettingsForm()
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
            this.SuspendLayout();
            // 
            // LpuSettingsForm
            // 
            this.ClientSize = new System.Drawing.Size(492, 58);
            this.Name = "LpuSettingsForm";
            this.Text = "Настройки модуля ЛПУ";
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
