/*
 * Edits the title, subject and note fields of an EntryDetails entity. The constructor builds a
 * fixed 498 by 91 layout, and BindControls ties each text box to its field and registers it with
 * the PageBinding base.
 */
using System.ComponentModel;
using System.Windows.Forms;
using App.Shortcuts;
using Editors;
using Entities.Entries;

namespace Scheduling.Dialogs
{
	public partial class EntryDetailsPanel : PageBinding
	{
		/// <summary>
		/// The explicit cast throws if the bound entity is some other type.
		/// </summary>
		private EntryDetails GetEntryDetails()
		{
			return (EntryDetails)this.GetEntity();
		}

		public EntryDetailsPanel()
		{
			this.components = null;
			this.InitializeComponent();
		}

		protected override void BindControls()
		{
			this.subjectTextBox.Bind(EntryDetails.SubjectField);
			this.RegisterControl(this.subjectTextBox);
			this.titleTextBox.Bind(EntryDetails.TitleField);
			this.RegisterControl(this.titleTextBox);
			this.noteTextBox.Bind(EntryDetails.NoteField);
			this.RegisterControl(this.noteTextBox);
		}

		protected override void Dispose(bool e)
		{
			if (e && this.components != null)
			{
				this.components.Dispose();
			}
			base.Dispose(e);
		}

		private void InitializeComponent()
		{
			this.subjectLabel = new Label();
			this.noteLabel = new Label();
			this.subjectTextBox = new ValueTextBox();
			this.noteTextBox = new ValueTextBox();
			this.titleLabel = new Label();
			this.titleTextBox = new ValueTextBox();
			((ISupportInitialize)this.errorProvider).BeginInit();
			base.SuspendLayout();
			this.subjectLabel.AutoSize = true;
			this.subjectLabel.Location = new System.Drawing.Point(12, 34);
			this.subjectLabel.Name = "ars0354";
			this.subjectLabel.Size = new System.Drawing.Size(32, 13);
			this.subjectLabel.TabIndex = 8;
			this.subjectLabel.Text = "ars0355";
			this.noteLabel.AutoSize = true;
			this.noteLabel.Location = new System.Drawing.Point(12, 60);
			this.noteLabel.Name = "ars0356";
			this.noteLabel.Size = new System.Drawing.Size(57, 13);
			this.noteLabel.TabIndex = 9;
			this.noteLabel.Text = "ars0357";
			this.subjectTextBox.Location = new System.Drawing.Point(75, 33);
			this.subjectTextBox.Name = "ars0358";
			this.subjectTextBox.Size = new System.Drawing.Size(412, 20);
			this.subjectTextBox.TabIndex = 1;
			this.noteTextBox.Location = new System.Drawing.Point(75, 59);
			this.noteTextBox.Name = "ars0359";
			this.noteTextBox.Size = new System.Drawing.Size(412, 20);
			this.noteTextBox.TabIndex = 2;
			this.titleLabel.AutoSize = true;
			this.titleLabel.Location = new System.Drawing.Point(12, 8);
			this.titleLabel.Name = "ars0360";
			this.titleLabel.Size = new System.Drawing.Size(59, 13);
			this.titleLabel.TabIndex = 7;
			this.titleLabel.Text = "ars0361";
			this.titleTextBox.Location = new System.Drawing.Point(75, 7);
			this.titleTextBox.Name = "ars0362";
			this.titleTextBox.Size = new System.Drawing.Size(412, 20);
			this.titleTextBox.TabIndex = 0;
			base.AutoScaleMode = AutoScaleMode.None;
			base.Controls.Add(this.titleLabel);
            base.Controls.Add(this.titleTextBox);
            base.Controls.Add(this.subjectLabel);
            base.Controls.Add(this.subjectTextBox);
            base.Controls.Add(this.noteLabel);
            base.Controls.Add(this.noteTextBox);
			base.SetDockMode(LayoutNamespace.DockMode.None);
			base.SetSizeMode(SizeNamespace.SizeMode.None);
			this.MaximumSize = new System.Drawing.Size(498, 91);
			this.MinimumSize = new System.Drawing.Size(498, 91);
			base.Name = "ars0363";
			base.Size = new System.Drawing.Size(498, 91);
			((ISupportInitialize)this.errorProvider).EndInit();
			base.ResumeLayout(false);
			base.PerformLayout();
		}
	}
}
