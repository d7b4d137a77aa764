using System;
using System.ComponentModel;
using System.Windows.Forms;

namespace PriteTra.UI
{
    /// <summary>A check box bound to a flag (or 0/1 number) field of the form's record.</summary>
    public class DbcCheckBox : CheckBox, IDbcControl
    {
        private readonly DataControlConnector connector = new DataControlConnector();

        [Browsable(false)]
        public DataControlConnector Connector
        {
            get { return connector; }
        }

        [DefaultValue(null)]
        public string DataPath
        {
            get { return connector.DataPath; }
            set { connector.DataPath = value; }
        }

        public virtual void ReadValue()
        {
            object value = connector.GetValue();
            Checked = value != null && Convert.ToBoolean(value);
            if (connector.IsBound)
                AutoCheck = !connector.IsReadOnly;
        }

        public virtual void WriteValue()
        {
            if (connector.IsBound && AutoCheck)
                connector.SetValue(Checked);
        }
    }
}
