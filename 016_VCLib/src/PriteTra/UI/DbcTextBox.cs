using System.ComponentModel;
using System.Windows.Forms;

namespace PriteTra.UI
{
    /// <summary>A text box bound to a field of the form's record (DataPath); it shows the field as text.</summary>
    public class DbcTextBox : TextBox, IDbcControl
    {
        private readonly DataControlConnector connector = new DataControlConnector();

        [Browsable(false)]
        public DataControlConnector Connector
        {
            get { return connector; }
        }

        /// <summary>The path of the bound field from the form's record.</summary>
        [DefaultValue(null)]
        public string DataPath
        {
            get { return connector.DataPath; }
            set { connector.DataPath = value; }
        }

        public virtual void ReadValue()
        {
            object value = connector.GetValue();
            Text = value == null ? string.Empty : value.ToString();
            if (connector.IsBound)
                ReadOnly = connector.IsReadOnly;
        }

        public virtual void WriteValue()
        {
            if (connector.IsBound && !ReadOnly)
                connector.SetValue(Text);
        }
    }
}
