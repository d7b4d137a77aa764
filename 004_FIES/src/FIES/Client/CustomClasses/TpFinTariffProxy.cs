using FIES.Entities;
using FIES.Client.DataForms;
using PriteTra.Expression;
using FIES.Client.PlanForms;
using DevExpress.XtraEditors.Repository;
using DevExpress.XtraEditors;
using System.Windows.Forms;
using FIES.Client.DataForms.Financial_Forms.WPF.ViewModel;
using FIES.Client.DataForms.Financial_Forms.WPF;

namespace FIES.Client.CustomClasses
{
    /// <summary>
    /// Прокси класс для элеметов плана верхнего уровня групп тарифов и межотраслевых показателей (по части tree)
    /// </summary>
    public class TpFinTariffProxy : PlanProxy
    {
        #region Поля
        /// <summary>
        /// Path from the tree root to this node, stored as untyped objects.
        /// </summary>
        private object[] _treePath;
        #endregion

        #region События
        public override event ChangeBaseObjectEventHandler ObjectChanged;
        #endregion
    }
}
