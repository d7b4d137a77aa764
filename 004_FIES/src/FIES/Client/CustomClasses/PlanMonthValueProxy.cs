using VCLib.Reflection;
using FIES.Entities;
using VCLib.Expressions;
using PriteTra.Expression;
using IxbeVel.Entities;
using FIES.Client.DataForms;
using FIES.Client.PlanForms;
using FIES.Client.DataForms.Financial_Forms.WPF.ViewModel;
using FIES.Client.DataForms.Financial_Forms.WPF;


namespace FIES.Client.CustomClasses
{
    /// <summary>
    /// Proxy that wraps a single PlanValue for one month.
    /// </summary>
    public class PlanMonthValueProxy : PlanProxy
    {
        #region Поля
        PlanValue _planValue;
        #endregion

        #region События
        public override event ChangeBaseObjectEventHandler ObjectChanged;
        #endregion
    }
}
