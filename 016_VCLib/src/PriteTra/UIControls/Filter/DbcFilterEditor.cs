using System.Windows.Forms;
using PriteTra.UI;

namespace PriteTra.UIControls.Filter
{
    /// <summary>
    /// An editor of a condition kept as text in a field of the form's record (the filter
    /// expression a rule, tariff or section applies): a multi-line text box bound by path.
    /// </summary>
    public class DbcFilterEditor : DbcTextBox, IFilterEditor
    {
        public DbcFilterEditor()
        {
            Multiline = true;
            ScrollBars = ScrollBars.Vertical;
            AcceptsReturn = true;
        }

        public string FilterText
        {
            get { return Text; }
            set { Text = value ?? string.Empty; }
        }
    }
}
