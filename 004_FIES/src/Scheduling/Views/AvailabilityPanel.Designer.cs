using System.Windows.Forms;
using Grids;

namespace Scheduling.Views
{
	partial class AvailabilityPanel
	{
		private System.ComponentModel.IContainer components;
		private bool isLoading;
		private Label modeLabel;
		private ComboBox modeComboBox;
		private Label entryLabel;
		private DropTextBox entryTextBox;
		private Label startLabel;
		private DatePicker startDatePicker;
		private Label endLabel;
		private DatePicker endDatePicker;
		private GroupBox datesGroupBox;
		private EntityGrid datesGrid;
	}
}
