using System.Globalization;

namespace FIES.Client.CustomClasses
{
    // The values of a cell of the plan request grids.
    public partial class ValueObject
    {
        public ValueObject()
        {
        }

        public ValueObject(decimal newValue, decimal? oldValue)
        {
            this.newValue = newValue;
            this.oldValue = oldValue;
        }

        /// <summary>The value now.</summary>
        public decimal NewValue
        {
            get { return newValue; }
            set { newValue = value; }
        }

        /// <summary>The earlier value (null: none to show).</summary>
        public decimal? OldValue
        {
            get { return oldValue; }
            set { oldValue = value; }
        }

        /// <summary>Whether only the new value is shown, without the earlier one.</summary>
        public bool PrintOnlyNewValue
        {
            get { return printOnlyNewValue; }
            set { printOnlyNewValue = value; }
        }

        /// <summary>The new value, and the earlier one in brackets when there is one to show.</summary>
        public override string ToString()
        {
            string text = newValue.ToString("0.######", CultureInfo.CurrentCulture);
            return oldValue == null || printOnlyNewValue ? text : text + " (" + oldValue.Value.ToString("0.######", CultureInfo.CurrentCulture) + ")";
        }
    }
}
