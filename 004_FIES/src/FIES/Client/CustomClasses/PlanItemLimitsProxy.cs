/*
 * Keeps one PlanLimitValue per LimitType in _values, beside the PlanItemLimits entity. It
 * overrides ObjectChanged, so handlers added through a PlanProxy reference are kept in this
 * class's own event.
 */
using System.Collections.Generic;
using FIES.Entities;
using PriteTra.Expression;
using FIES.Client.DataForms;
using FIES.Client.PlanForms;
using FIES.Client.DataForms.Financial_Forms.WPF.ViewModel;
using FIES.Client.DataForms.Financial_Forms.WPF;
using LimitType = Caldanix.PlanLimits.ExpressionRow;
using PlanItemLimits = FiesPlanItemLimits.PlanItemLimitsEntity;
using PlanLimitValue = Fies.LimitValue.LimitValueEntity;

namespace FIES.Client.CustomClasses
{
    public class PlanItemLimitsProxy : PlanProxy
    {
        #region Поля
        private Dictionary<LimitType, PlanLimitValue> _values;

        private PlanItemLimits _planItemLimits;
        #endregion

        #region События
        public override event ChangeBaseObjectEventHandler ObjectChanged;
        #endregion
    }
}
