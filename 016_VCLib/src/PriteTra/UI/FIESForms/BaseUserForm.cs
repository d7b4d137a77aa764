using System.Windows.Forms;

namespace PriteTra.UI.FIESForms
{
    /// <summary>
    /// The panel of a user's own data inside the user form: the data-bound controls put on it
    /// are bound to the form's record with the form's other controls.
    /// </summary>
    public class BaseUserForm : UserControl
    {
    }
}
