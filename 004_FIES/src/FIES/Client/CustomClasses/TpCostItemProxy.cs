/*
 * Wraps a single TpCostItemEntity. Unlike the other proxies here, it does not derive from
 * PlanProxy, so PlanProxy's GetMember, SetMember and ObjectChanged don't apply to it.
 */
using FIES.Entities;
using PriteTra.Expression;
using FIES.Client.DataForms;
using FIES.Client.PlanForms;
using DevExpress.XtraEditors.Repository;
using DevExpress.XtraEditors;
using System.Windows.Forms;
using FIES.Client.DataForms.Financial_Forms.WPF.ViewModel;
using FIES.Client.DataForms.Financial_Forms.WPF;
using TpCostItem = TpCostItems.TpCostItemEntity;

namespace FIES.Client.CustomClasses
{
    public class TpCostItemProxy
    {
        #region Поля

        private TpCostItem item;

        #endregion
    }
}
