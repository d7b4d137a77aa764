/*
 * A PlanProxy that pairs one plan item (PathSegments under the PlanItem alias) with PlanValue
 * objects keyed by Guid. It overrides ObjectChanged, so handlers are kept in this class.
 */
using System;
using System.Collections.Generic;
using FIES.Entities;
using PriteTra.Expression;
using FIES.Client.DataForms;
using FIES.Client.PlanForms;
using FIES.Client.DataForms.Financial_Forms.WPF.ViewModel;
using FIES.Client.DataForms.Financial_Forms.WPF;
using PlanItem = FiesPlanItems.PathSegments;
using PlanValue = PlanValues.PlanValue;

namespace FIES.Client.CustomClasses
{
    public class PlanMonthsProxy : PlanProxy
    {
        #region Поля
        Dictionary<Guid, PlanValue> _values;
        PlanItem _planItem;
        #endregion

        #region События
        public override event ChangeBaseObjectEventHandler ObjectChanged;
        #endregion
    }
}
