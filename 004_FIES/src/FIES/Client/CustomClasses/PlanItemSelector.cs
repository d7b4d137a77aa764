
/*
 * A PlanProxy that keeps a tree path as an object array, plus an init flag.
 */
namespace FIES.Client.CustomClasses
{
    public class PlanItemSelector : PlanProxy
    {
        #region Поля
        object[] _treePath;
        bool _init;
        #endregion

        #region События
        public override event ChangeBaseObjectEventHandler ObjectChanged;
        #endregion
    }
}
