/*
 * Extends PlanItemProxy with a month step Path, a month string and an integer priority.
 */
using FIES.Entities;
using PriteTra.Expression;

namespace FIES.Client.CustomClasses
{
    public class PlanItemMonthProxy : PlanItemProxy
    {
        #region Поля
        private Path _monthStep;
        private string _month;
        private int _priority;
        #endregion
    }
}
