/*
 * A non-partial FIESDataForm with a name text box, a category combo box, a users check box and a
 * first-refresh flag.
 */
using System.ComponentModel;
using System.Windows.Forms;
using PriteTra.UI;
using VCLib.Client;
using IxbeVel.Client;

namespace FIES.Client
{
	public class DataFormTemplate : FIESDataForm
	{
    private bool firstrefresh;
    private IContainer components = null;
    private DbcTextBox NameTemplate;
    private ComboBox CategoryComboBox;
    private Label label1;
    private Label label2;
    private CheckBox usersCB;
  }
}
