/*
 * A PlanProxy that wraps a single PlanValue, where PlanMonthsProxy keeps many by Guid. Its
 * ObjectChanged override keeps handlers in its own event field.
 */
using FIES.Entities;
using PriteTra.Expression;
using FIES.Client.DataForms;
using FIES.Client.PlanForms;
using FIES.Client.DataForms.Financial_Forms.WPF.ViewModel;
using FIES.Client.DataForms.Financial_Forms.WPF;
using PlanValue = PlanValues.PlanValue;


namespace FIES.Client.CustomClasses
{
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
