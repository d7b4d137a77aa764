namespace FIES.Client
{
    [VCLib.Patterns.Client.DataEntryForm.DataForm("FIES.TP_SOURCE")]
    partial class TpSourceForm
    {
        public TpSourceForm()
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
            this.TpSourceTypesDbcListView2 = new PriteTra.UI.DbcListView2();
            this.NameLabel = new System.Windows.Forms.Label();
            this.TpSourceTypesLabel = new System.Windows.Forms.Label();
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
            // TpSourceTypesLabel
            // 
            this.TpSourceTypesLabel.Location = new System.Drawing.Point(12, 42);
            this.TpSourceTypesLabel.Name = "TpSourceTypesLabel";
            this.TpSourceTypesLabel.Size = new System.Drawing.Size(150, 17);
            this.TpSourceTypesLabel.Text = "Типы источников";
            // 
            // TpSourceTypesDbcListView2
            // 
            this.TpSourceTypesDbcListView2.Location = new System.Drawing.Point(12, 61);
            this.TpSourceTypesDbcListView2.Name = "TpSourceTypesDbcListView2";
            this.TpSourceTypesDbcListView2.Size = new System.Drawing.Size(468, 150);
            this.TpSourceTypesDbcListView2.TabIndex = 3;
            this.TpSourceTypesDbcListView2.DataPath = "TpSourceTypes";
            // 
            // TpSourceForm
            // 
            this.ClientSize = new System.Drawing.Size(492, 261);
            this.Controls.Add(this.NameLabel);
            this.Controls.Add(this.NameDbcTextBox);
            this.Controls.Add(this.TpSourceTypesLabel);
            this.Controls.Add(this.TpSourceTypesDbcListView2);
            this.Name = "TpSourceForm";
            this.Text = "Источник финансирования";
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
