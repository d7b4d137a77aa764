/*
 * A PlanProxy that holds plan values keyed by Guid in an internal dictionary, which any code in
 * this assembly can reach. PlanItemProxy and its subclasses inherit its ObjectChanged override.
 */
using System;
using System.Collections.Generic;
using FIES.Entities;
using FIES.Client.DataForms.Financial_Forms.WPF.ViewModel;
using FIES.Client.DataForms.Financial_Forms.WPF;
using PlanValue = PlanValues.PlanValue;

namespace FIES.Client.CustomClasses
{
    public class PlanItemProxyBase : PlanProxy
    {
        #region Поля

        internal Dictionary<Guid, PlanValue> _values;

        #endregion

        #region События
        public override event ChangeBaseObjectEventHandler ObjectChanged;
        #endregion
    }
}
