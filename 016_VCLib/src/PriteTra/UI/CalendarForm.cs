using System.Windows.Forms;

namespace PriteTra.UI
{
    /// <summary>The drop-down window of a date box: a month calendar in a borderless window.</summary>
    public class CalendarForm : Form
    {
        public CalendarForm()
        {
            Calendar = new MonthCalendar();
            Calendar.MaxSelectionCount = 1;
            Calendar.Dock = DockStyle.Fill;
            FormBorderStyle = FormBorderStyle.None;
            ShowInTaskbar = false;
            StartPosition = FormStartPosition.Manual;
            ClientSize = Calendar.Size;
            Controls.Add(Calendar);
        }

        public MonthCalendar Calendar { get; private set; }
    }
}
