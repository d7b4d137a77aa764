namespace FIES.Client
{
    [VCLib.Patterns.Client.DataEntryForm.DataForm("FIES.PLAN_NOTE")]
    partial class PlanNoteForm
    {
        public PlanNoteForm()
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
            this.label1 = new System.Windows.Forms.Label();
            this.noteTextBox = new PriteTra.UI.DbcTextBox();
            this.SuspendLayout();
            // 
            // label1
            // 
            this.label1.Location = new System.Drawing.Point(12, 15);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(150, 17);
            this.label1.Text = "Текст";
            // 
            // noteTextBox
            // 
            this.noteTextBox.Location = new System.Drawing.Point(170, 12);
            this.noteTextBox.Name = "noteTextBox";
            this.noteTextBox.Size = new System.Drawing.Size(310, 23);
            this.noteTextBox.TabIndex = 1;
            this.noteTextBox.DataPath = "NoteText";
            // 
            // PlanNoteForm
            // 
            this.ClientSize = new System.Drawing.Size(492, 85);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.noteTextBox);
            this.Name = "PlanNoteForm";
            this.Text = "Примечание к плану";
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
