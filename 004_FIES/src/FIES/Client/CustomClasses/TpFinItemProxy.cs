using FIES.Entities;
using VCLib.Reflection;
using VCLib.Expressions;
using PriteTra.Expression;
using FIES.Client.CustomClasses;
using FIES.Client.Managers;
using FIES.Client.DataForms;
using FIES.Client.DataForms.Financial_Forms.WPF.ViewModel;
using FIES.Client.DataForms.Financial_Forms.WPF;

namespace FIES.Client.CustomClasses
{
    /// <summary>
    /// PlanProxy wrapper around a single TpFinItem.
    /// </summary>
    public class TpFinItemProxy : PlanProxy
    {
        #region Поля
        private TpFinItem item;
        #endregion

        #region События
        public override event ChangeBaseObjectEventHandler ObjectChanged;
        #endregion
    }
}
