namespace FIES.Client
{
    [VCLib.Patterns.Client.DataEntryForm.DataForm("FIES.MO_PARAMETER_MO_PARAMETER_VALUE_TYPE")]
    partial class MoParameterMoParameterValueTypeForm
    {
        public MoParameterMoParameterValueTypeForm()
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
            this.RequiredParameterDbcCheckBox = new PriteTra.UI.DbcCheckBox();
            this.groupBox1 = new System.Windows.Forms.GroupBox();
            this.panel1 = new System.Windows.Forms.Panel();
            this.InitializationLexemDbcFilterEditor = new PriteTra.UIControls.Filter.DbcFilterEditor();
            this.SuspendLayout();
            // 
            // RequiredParameterDbcCheckBox
            // 
            this.RequiredParameterDbcCheckBox.Location = new System.Drawing.Point(170, 12);
            this.RequiredParameterDbcCheckBox.Name = "RequiredParameterDbcCheckBox";
            this.RequiredParameterDbcCheckBox.Size = new System.Drawing.Size(310, 23);
            this.RequiredParameterDbcCheckBox.TabIndex = 0;
            this.RequiredParameterDbcCheckBox.Text = "Обязательный параметр";
            this.RequiredParameterDbcCheckBox.DataPath = "RequiredParameter";
            // 
            // InitializationLexemDbcFilterEditor
            // 
            this.InitializationLexemDbcFilterEditor.Location = new System.Drawing.Point(170, 39);
            this.InitializationLexemDbcFilterEditor.Name = "InitializationLexemDbcFilterEditor";
            this.InitializationLexemDbcFilterEditor.Size = new System.Drawing.Size(310, 60);
            this.InitializationLexemDbcFilterEditor.TabIndex = 1;
            this.InitializationLexemDbcFilterEditor.DataPath = "InitializationLexem";
            // 
            // MoParameterMoParameterValueTypeForm
            // 
            this.ClientSize = new System.Drawing.Size(492, 149);
            this.Controls.Add(this.RequiredParameterDbcCheckBox);
            this.Controls.Add(this.InitializationLexemDbcFilterEditor);
            this.Name = "MoParameterMoParameterValueTypeForm";
            this.Text = "Тип значения параметра МО";
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
