using System;
using System.ComponentModel;
using System.Globalization;
using System.Windows.Forms;

namespace PriteTra.UI
{
    /// <summary>
    /// A number box bound to a field of the form's record: accepts digits, a sign and (unless
    /// IsInteger) one decimal separator; an empty box is an empty field.
    /// </summary>
    public class DbcNumBox : TextBox, IDbcControl
    {
        private readonly DataControlConnector connector = new DataControlConnector();

        public DbcNumBox()
        {
            TextAlign = HorizontalAlignment.Right;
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

        /// <summary>Whole numbers only.</summary>
        [DefaultValue(false)]
        public bool IsInteger { get; set; }

        /// <summary>The number shown, or null when the box is empty or not a number.</summary>
        [Browsable(false)]
        public decimal? Value
        {
            get
            {
                decimal value;
                string text = Text.Trim().Replace(" ", string.Empty).Replace(',', '.');
                return decimal.TryParse(text, NumberStyles.Number, CultureInfo.InvariantCulture, out value) ? value : (decimal?)null;
            }
            set { Text = value == null ? string.Empty : value.Value.ToString(IsInteger ? "0" : "0.##########", CultureInfo.CurrentCulture); }
        }

        protected override void OnKeyPress(KeyPressEventArgs e)
        {
            char c = e.KeyChar;
            bool separator = !IsInteger && (c == ',' || c == '.') && Text.IndexOfAny(new[] { ',', '.' }) < 0;
            if (!char.IsControl(c) && !char.IsDigit(c) && c != '-' && !separator)
                e.Handled = true;
            base.OnKeyPress(e);
        }

        public virtual void ReadValue()
        {
            object value = connector.GetValue();
            decimal number;
            if (value == null || !decimal.TryParse(Convert.ToString(value, CultureInfo.InvariantCulture), NumberStyles.Number, CultureInfo.InvariantCulture, out number))
                Text = value == null ? string.Empty : value.ToString();
            else
                Value = number;
            if (connector.IsBound)
                ReadOnly = connector.IsReadOnly;
        }

        public virtual void WriteValue()
        {
            if (connector.IsBound && !ReadOnly)
                connector.SetValue(Value);
        }
    }
}
