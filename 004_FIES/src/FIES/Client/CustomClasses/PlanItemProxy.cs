/*
 * Extends PlanItemProxyBase, so it inherits that class's ObjectChanged override and its Guid-keyed
 * value dictionary. It adds a conditional flag and two untyped parameter lists, one general and
 * one for Smo.
 */
using System.Collections.Generic;
using FIES.Entities;
using PriteTra.Expression;
using FIES.Client.DataForms;
using FIES.Client.PlanForms;
using FIES.Client.DataForms.Financial_Forms.WPF.ViewModel;
using FIES.Client.DataForms.Financial_Forms.WPF;

namespace FIES.Client.CustomClasses
{
    public partial class PlanItemProxy : PlanItemProxyBase
    {
        #region Поля
        bool _isConditional;

        List<object> _planItemParameters;
        List<object> _planItemSmoParameters;
        #endregion
    }
}
