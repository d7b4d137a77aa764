/*
 * Holds a new decimal value, an optional old value, a flag to print only the new value, and font
 * boldness and colour.
 */
using FIES.Entities;


namespace FIES.Client.CustomClasses
{
    public partial class ValueObject
    {
        #region ПОЛЯ
        private decimal? oldValue = null;
        private decimal newValue;
        private bool printOnlyNewValue;
        private bool isBoldFontType;
        private string fontColorStr;

        #endregion
    }
}
