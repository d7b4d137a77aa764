/*
 * A plain Form with last, first and father's name text boxes and OK and Cancel buttons.
 */
using System.ComponentModel;
using System.Windows.Forms;

namespace FIES.Client
{
	public partial class FIOForm : Form
	{
    private IContainer components = null;
    private Button OkButton;
    private Label label1;
    private TextBox LastNameTextBox;
    private Label label2;
    private TextBox FirstNameTextBox;
    private Label label3;
    private TextBox FatherNameTextBox;
    private Button CancelBtn;
  }
}
