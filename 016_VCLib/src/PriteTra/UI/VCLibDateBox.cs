using System;
using System.ComponentModel;
using System.Windows.Forms;

namespace PriteTra.UI
{
    /// <summary>
    /// A date box bound to a date field of the form's record: dd.MM.yyyy, with a check box that
    /// leaves the field empty when cleared.
    /// </summary>
    public class VCLibDateBox : DateTimePicker, IDbcControl
    {
        private readonly DataControlConnector connector = new DataControlConnector();

        public VCLibDateBox()
        {
            Format = DateTimePickerFormat.Custom;
            CustomFormat = "dd.MM.yyyy";
            ShowCheckBox = true;
            Checked = false;
        }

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

        /// <summary>The date shown, or null when the box is cleared.</summary>
        [Browsable(false)]
        public DateTime? Date
        {
            get { return Checked ? Value.Date : (DateTime?)null; }
            set
            {
                if (value != null)
                    Value = value.Value;
                Checked = value != null;
            }
        }

        public virtual void ReadValue()
        {
            object value = connector.GetValue();
            Date = value == null ? (DateTime?)null : Convert.ToDateTime(value);
            if (connector.IsBound)
                Enabled = !connector.IsReadOnly;
        }

        public virtual void WriteValue()
        {
            if (connector.IsBound && Enabled)
                connector.SetValue(Date);
        }
    }
}
