/*
 * A PlanProxy around one CommissionItem, aliased as TpFinItem, so its public properties can be
 * read and set by name through PlanProxy. It has its own ObjectChanged override.
 */
using FIES.Entities;
using PriteTra.Expression;
using FIES.Client.CustomClasses;
using FIES.Client.DataForms;
using FIES.Client.DataForms.Financial_Forms.WPF.ViewModel;
using FIES.Client.DataForms.Financial_Forms.WPF;
using TpFinItem = FinancePlan.Items.CommissionItem;

namespace FIES.Client.CustomClasses
{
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
