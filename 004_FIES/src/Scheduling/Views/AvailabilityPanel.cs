/*
 * Edits an Availability entity in one of two modes chosen in a combo box. Index 0 shows the entry
 * field, and index 1 fills the dates grid with one row per day from the start date to the end
 * date. RefreshState fills the combo box once, picking the mode by whether an entry is set. A
 * change to the mode or to either date picker rebuilds the date rows, and after a successful save
 * in date mode SaveChanges clears the entry.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using App.Shortcuts;
using Collections2;
using Data;
using Entities.Dates;
using Entities.Schedules;
using GridColumns;
using Grids;

namespace Scheduling.Views
{
	public partial class AvailabilityPanel : PageBinding
	{
		private Availability GetAvailability()
		{
			return (Availability)this.GetEntity();
		}

		public AvailabilityPanel()
		{
			this.isLoading = false;
			this.components = null;
			this.InitializeComponent();
		}

		protected override void BindControls()
		{
			this.entryTextBox.Bind(new ArgumentList(Availability.EntryField));
			this.RegisterControl(this.entryTextBox);
			this.startDatePicker.Bind(Availability.StartDateField);
			this.RegisterControl(this.startDatePicker);
			this.endDatePicker.Bind(Availability.EndDateField);
			this.RegisterControl(this.endDatePicker);
			this.datesGrid.SetAllowNew(false);
			this.datesGrid.SetAllowDelete(false);
            this.datesGrid.AllowSorting = false;
			this.datesGrid.BindPath(new ArgumentList(Availability.DatesField));
			DatePicker datePicker = new DatePicker();
			datePicker.SetShowCheckBox(false);
			datePicker.SetFormat(DatePicker.DateFormat.Custom);
			datePicker.SetCustomFormat("ars0364");
			this.datesGrid.AddColumn(new EditorColumn(new ArgumentList(AvailabilityDate.DateField), new ArgumentList(AvailabilityDate.DateField), "ars0365", 120, true, true, datePicker));
			datePicker = new DatePicker();
			datePicker.SetShowCheckBox(false);
			datePicker.SetFormat(DatePicker.DateFormat.Custom);
			datePicker.SetCustomFormat("ars0364");
			this.datesGrid.AddColumn(new EditorColumn(new ArgumentList(AvailabilityDate.EndDateField), new ArgumentList(AvailabilityDate.EndDateField), "ars0366", 120, false, true, datePicker));
			this.RegisterControl(this.datesGrid);
		}

		public override void RefreshState()
		{
			if (this.modeComboBox.SelectedIndex == -1)
			{
				// isLoading stops the SelectedIndexChanged handler from calling RebuildDates while
				// the items are filled and selected, since that would clear the stored dates
				// during loading.
				this.isLoading = true;
				try
				{
					this.modeComboBox.Items.Clear();
					this.modeComboBox.Items.AddRange(new string[]
					{
						"ars0367",
						"ars0365"
					});
					this.modeComboBox.SelectedIndex = ((this.GetAvailability().GetEntry() != null) ? 0 : 1);
					this.UpdateModeVisibility();
					FieldCollection dates = this.GetAvailability().GetDates();
					CriterionList order = new CriterionList();
					order.Add(AvailabilityDate.DateField);
					dates.SetOrder(order);
				}
				finally
				{
					this.isLoading = false;
				}
			}
			if (this.GetAvailability().IsEditable())
			{
				this.modeComboBox.Enabled = (this.GetActionName() != "ars0368");
			}
			else
			{
				this.modeComboBox.Enabled = false;
			}
			base.RefreshState();
		}

		private void UpdateModeVisibility()
		{
			bool e = this.modeComboBox.SelectedIndex == 0;
			this.entryLabel.Visible = e;
			this.entryTextBox.Visible = e;
		}

		private void RebuildDates()
		{
			this.GetAvailability().GetDates().Clear();
			// Rows are generated only in mode 1 with both dates set. In every other case the
			// collection stays empty after Clear.
			if (this.modeComboBox.SelectedIndex == 1 && !this.GetAvailability().GetStartDate().IsNull() && !this.GetAvailability().GetEndDate().IsNull())
			{
				int totalDays = (int)(this.GetAvailability().GetEndDate().GetValue() - this.GetAvailability().GetStartDate().GetValue()).TotalDays;
				// The cast truncates TotalDays toward zero, so spans of 0 to 14 whole days give 1
				// to 15 rows. For example, a start on day 1 and an end on day 3 give totalDays 2
				// and three rows. An end before the start, or a span of 15 days or more, leaves
				// the grid empty.
				if (totalDays >= 0 && totalDays < 15)
				{
					for (DateTime dateTime = this.GetAvailability().GetStartDate().GetValue(); dateTime <= this.GetAvailability().GetEndDate().GetValue(); dateTime = dateTime.AddDays(1.0))
					{
						AvailabilityDate item = (AvailabilityDate)this.GetAvailability().GetDates().AddNew();
						item.GetDate().SetValue(dateTime);
					}
				}
			}
			this.datesGrid.RefreshState();
		}

		private void modeComboBox_SelectedIndexChanged(object e, EventArgs i)
		{
			if (this.isLoading)
			{
				return;
			}
			this.UpdateModeVisibility();
			this.RebuildDates();
		}

		private void startDatePicker_ValueChanged(object e, EventArgs i)
		{
			this.RebuildDates();
		}

		private void endDatePicker_ValueChanged(object e, EventArgs i)
		{
			this.RebuildDates();
		}

		public override bool SaveChanges(bool e)
		{
			bool flag = base.SaveChanges(e);
			// The entry is dropped only when the base save succeeded, e is false and date mode is
			// selected. It is cleared after base.SaveChanges has returned.
			if (flag && !e && this.modeComboBox.SelectedIndex == 1 && this.GetAvailability().GetEntry() != null)
			{
				this.GetAvailability().SetEntry(null);
			}
			return flag;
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
			this.startLabel = new Label();
			this.endLabel = new Label();
			this.startDatePicker = new DatePicker();
			this.endDatePicker = new DatePicker();
			this.entryTextBox = new DropTextBox();
			this.entryLabel = new Label();
			this.modeLabel = new Label();
			this.modeComboBox = new ComboBox();
			this.datesGroupBox = new GroupBox();
			this.datesGrid = new EntityGrid();
			((ISupportInitialize)this.errorProvider).BeginInit();
			this.datesGroupBox.SuspendLayout();
			((ISupportInitialize)this.datesGrid).BeginInit();
			base.SuspendLayout();
			this.startLabel.AutoSize = true;
			this.startLabel.Location = new System.Drawing.Point(11, 66);
			this.startLabel.Name = "ars0369";
			this.startLabel.Size = new System.Drawing.Size(47, 13);
			this.startLabel.TabIndex = 6;
			this.startLabel.Text = "ars0370";
			this.endLabel.AutoSize = true;
			this.endLabel.Location = new System.Drawing.Point(11, 91);
			this.endLabel.Name = "ars0371";
			this.endLabel.Size = new System.Drawing.Size(65, 13);
			this.endLabel.TabIndex = 8;
			this.endLabel.Text = "ars0372";
			this.startDatePicker.SetShowCheckBox(true);
			this.startDatePicker.Location = new System.Drawing.Point(93, 64);
			this.startDatePicker.Name = "ars0373";
			this.startDatePicker.Size = new System.Drawing.Size(132, 20);
			this.startDatePicker.TabIndex = 7;
			this.startDatePicker.AddValueChanged(new EventHandler(this.startDatePicker_ValueChanged));
			this.endDatePicker.SetShowCheckBox(true);
			this.endDatePicker.Location = new System.Drawing.Point(93, 89);
			this.endDatePicker.Name = "ars0374";
			this.endDatePicker.Size = new System.Drawing.Size(132, 20);
			this.endDatePicker.TabIndex = 9;
			this.endDatePicker.AddValueChanged(new EventHandler(this.endDatePicker_ValueChanged));
			this.entryTextBox.AllowDrop = true;
			this.entryTextBox.Anchor = (AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right);
			this.entryTextBox.SetHint("ars0102");
			this.entryTextBox.Font = new System.Drawing.Font("ars0205", 8.25f, FontStyle.Bold, GraphicsUnit.Point, 204);
			this.entryTextBox.SetReadOnly(true);
			this.entryTextBox.Location = new System.Drawing.Point(93, 12);
			this.entryTextBox.Name = "ars0375";
			this.entryTextBox.Size = new System.Drawing.Size(253, 20);
			this.entryTextBox.TabIndex = 3;
			this.entryLabel.Anchor = (AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right);
			this.entryLabel.AutoSize = true;
			this.entryLabel.Location = new System.Drawing.Point(11, 16);
			this.entryLabel.Name = "ars0376";
			this.entryLabel.Size = new System.Drawing.Size(63, 13);
			this.entryLabel.TabIndex = 2;
			this.entryLabel.Text = "ars0377";
			this.modeLabel.Anchor = (AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right);
			this.modeLabel.AutoSize = true;
			this.modeLabel.Location = new System.Drawing.Point(11, 41);
			this.modeLabel.Name = "ars0257";
			this.modeLabel.Size = new System.Drawing.Size(29, 13);
			this.modeLabel.TabIndex = 4;
			this.modeLabel.Text = "ars0378";
			this.modeComboBox.DropDownStyle = ComboBoxStyle.DropDownList;
			this.modeComboBox.FormattingEnabled = true;
			this.modeComboBox.Location = new System.Drawing.Point(93, 38);
			this.modeComboBox.Name = "ars0379";
			this.modeComboBox.Size = new System.Drawing.Size(132, 21);
			this.modeComboBox.TabIndex = 5;
			this.modeComboBox.SelectedIndexChanged += new EventHandler(this.modeComboBox_SelectedIndexChanged);
			this.datesGroupBox.Anchor = (AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right);
			this.datesGroupBox.Controls.Add(this.datesGrid);
			this.datesGroupBox.Location = new System.Drawing.Point(14, 115);
			this.datesGroupBox.Name = "ars0380";
			this.datesGroupBox.Size = new System.Drawing.Size(332, 94);
			this.datesGroupBox.TabIndex = 11;
			this.datesGroupBox.TabStop = false;
			this.datesGroupBox.Text = "ars0381";
			this.datesGrid.SetAllowNew(false);
			this.datesGrid.CaptionBackColor = SystemColors.Control;
			this.datesGrid.CaptionForeColor = SystemColors.ControlText;
			this.datesGrid.CaptionVisible = false;
			this.datesGrid.DataMember = "ars0102";
			this.datesGrid.Dock = DockStyle.Fill;
			this.datesGrid.SetReadOnly(false);
			this.datesGrid.HeaderForeColor = SystemColors.ControlText;
			this.datesGrid.Location = new System.Drawing.Point(3, 16);
			this.datesGrid.Name = "ars0382";
			this.datesGrid.Size = new System.Drawing.Size(326, 75);
			this.datesGrid.TabIndex = 5;
			base.AutoScaleMode = AutoScaleMode.None;
			base.Controls.Add(this.datesGroupBox);
            base.Controls.Add(this.modeComboBox);
            base.Controls.Add(this.modeLabel);
            base.Controls.Add(this.entryLabel);
            base.Controls.Add(this.entryTextBox);
            base.Controls.Add(this.startLabel);
            base.Controls.Add(this.startDatePicker);
            base.Controls.Add(this.endLabel);
            base.Controls.Add(this.endDatePicker);
			base.SetDockMode(LayoutNamespace.DockMode.None);
			base.SetSizeMode(SizeNamespace.SizeMode.None);
			this.MinimumSize = new System.Drawing.Size(349, 231);
			base.Name = "ars0383";
			base.Size = new System.Drawing.Size(349, 231);
			((ISupportInitialize)this.errorProvider).EndInit();
			this.datesGroupBox.ResumeLayout(false);
			((ISupportInitialize)this.datesGrid).EndInit();
			base.ResumeLayout(false);
			base.PerformLayout();
		}
	}
}
