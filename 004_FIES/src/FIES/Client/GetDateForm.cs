/*
 * A plain Form with a month calendar, a label and OK and Cancel buttons.
 */
using System.ComponentModel;
using System.Windows.Forms;

namespace FIES.Client
{
  public partial class GetDateForm : Form
  {
    private System.ComponentModel.IContainer components = null;
    private Button OkButton;
    private MonthCalendar ChangeMonthCalendar;
    private Label ChangeLabel;
    private Button CancelBtn;
  }
}
