/*
 * A PlanProxy with one untyped parameter list. Unlike PlanItemProxy, it derives directly from
 * PlanProxy, so it overrides ObjectChanged itself and has no value dictionary.
 */
using System.Collections.Generic;
using FIES.Entities;
using FIES.Client.DataForms;
using FIES.Client.PlanForms;
using FIES.Client.DataForms.Financial_Forms.WPF.ViewModel;
using FIES.Client.DataForms.Financial_Forms.WPF;

namespace FIES.Client.CustomClasses
{
    public class PlanItemSmoProxy : PlanProxy
    {
        #region Поля
        List<object> _planItemParameters;

        #endregion

        #region События
        public override event ChangeBaseObjectEventHandler ObjectChanged;
        #endregion
    }
}
