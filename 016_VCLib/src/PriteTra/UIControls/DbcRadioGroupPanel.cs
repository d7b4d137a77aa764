using System;
using System.ComponentModel;
using System.Windows.Forms;
using PriteTra.UI;

namespace PriteTra.UIControls
{
    /// <summary>
    /// A panel of DbcRadioButtons bound to a status (number) field of the form's record: the
    /// button whose Value is the field's value is checked; the checked button gives the value.
    /// </summary>
    public class DbcRadioGroupPanel : Panel, IDbcControl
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
            object stored = connector.GetValue();
            foreach (Control control in Controls)
            {
                var button = control as DbcRadioButton;
                if (button != null)
                    button.Checked = stored != null && Convert.ToInt32(stored) == button.Value;
            }
            if (connector.IsBound)
                Enabled = !connector.IsReadOnly;
        }

        public virtual void WriteValue()
        {
            if (!connector.IsBound || !Enabled)
                return;
            foreach (Control control in Controls)
            {
                var button = control as DbcRadioButton;
                if (button != null && button.Checked)
                    connector.SetValue(button.Value);
            }
        }
    }
}
