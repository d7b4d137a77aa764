/*
 * Extends PlanItemSmoProxy with a month step Path and a month string, and inherits its parameter
 * list and ObjectChanged override.
 */
using FIES.Entities;
using PriteTra.Expression;
using FIES.Client.DataForms;
using FIES.Client.PlanForms;
using FIES.Client.DataForms.Financial_Forms.WPF.ViewModel;
using FIES.Client.DataForms.Financial_Forms.WPF;

namespace FIES.Client.CustomClasses
{
    public class PlanItemSmoMonthProxy : PlanItemSmoProxy
    {
        #region Поля
        private Path _monthStep;

        private string _month;
        #endregion
    }
}
