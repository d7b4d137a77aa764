/*
 * A plain record of group, name, description and three decimals: Value, Value2010 and Value2011.
 * Its auto-properties raise no change notification.
 */
using System.ComponentModel;

namespace FIES.Client.DataForms.Financial_Forms.WPF.ViewModel
{
    public class CoefficentModel
    {
        #region Свойства

        public string GroupName { get; set; }
        public string Name { get; set; }
        public decimal Value { get; set; }
        public decimal Value2010 { get; set; } 
        public decimal Value2011 { get; set; }
        public string Description { get; set; }

        #endregion
    }
}
