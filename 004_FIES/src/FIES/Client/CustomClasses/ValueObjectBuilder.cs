/*
 * Collects the same settings as ValueObject; the old value stays null and both flags stay false
 * until they are set.
 */
using FIES.Entities;

namespace FIES.Client.CustomClasses
{
    public class ValueObjectBuilder
    {
        #region ПОЛЯ
        private decimal _newValue;
        private decimal? _oldValue = null;
        private bool _printOnlyNewValue = false;
        private bool _isBoldFont = false;
        private string _fontColor;
        #endregion
    }
}
