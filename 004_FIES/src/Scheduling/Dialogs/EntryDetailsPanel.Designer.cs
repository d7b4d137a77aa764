using System.Windows.Forms;

namespace Scheduling.Dialogs
{
	partial class EntryDetailsPanel
	{
		private System.ComponentModel.IContainer components;
		private Label titleLabel;
		private ValueTextBox titleTextBox;
		private Label subjectLabel;
		private ValueTextBox subjectTextBox;
		private Label noteLabel;
		private ValueTextBox noteTextBox;
	}
}
