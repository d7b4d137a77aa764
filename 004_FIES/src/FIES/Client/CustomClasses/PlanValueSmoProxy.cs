/*
 * A PlanProxy that ties one PlanValueSmo to its plan item, its parameter definition and an
 * InsuranceOrgRef held under the Smo alias. It derives directly from PlanProxy and overrides
 * ObjectChanged, so handlers added through a PlanProxy reference are kept in this class's event.
 */
using FIES.Entities;
using FIES.Client.PlanForms;
using FIES.Client.DataForms.Financial_Forms.WPF.ViewModel;
using FIES.Client.DataForms.Financial_Forms.WPF;
using PlanItem = FiesPlanItems.PathSegments;
using PlanValueSmo = PlanValueSmos.PlanValueSmo;
using PlanParametr = PlanParameters.ParameterDefinition;
using Smo = InsurerRegistry.InsuranceOrgRef;

namespace FIES.Client.CustomClasses
{
    /// <summary>
    /// Класс для работы со значениями показателей из предмета расчета (таб межотраслевые и пр.)
    /// </summary>
    public class PlanValueSmoProxy : PlanProxy
    {
        #region Поля

        PlanItem _planItem;
        PlanParametr _parametrProp;
        PlanValueSmo _planValueSmo;
        Smo _smo;
        #endregion

        #region События
        public override event ChangeBaseObjectEventHandler ObjectChanged;
        #endregion
    }
}
