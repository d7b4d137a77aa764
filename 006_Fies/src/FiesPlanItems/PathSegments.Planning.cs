using System.Linq;
using CompositeKeys;
using Fies.Planning;

namespace FiesPlanItems
{
    /// <summary>
    /// The part of a plan item that Fies.Planning.PeriodCache asks about.
    /// </summary>
    public partial class PathSegments
    {
        /// <summary>
        /// True when the coefficient key stands for this item: its parts after the insurer (key
        /// position 0) equal the item's values at the section paths of FIES.SMO_COEF_MONTH_VALUES.
        /// </summary>
        public bool Contains(CompositeKey key)
        {
            ItemPathList paths = PeriodCache.GetParameterPaths("FIES.SMO_COEF_MONTH_VALUES", false, PeriodCache.ItemFlags.None);
            object[] values = PeriodCache.ResolveValues((object[])new ExpressionList(paths.ToArray()).Evaluate(this, null));
            return key.GetKeys().Count == values.Length + 1 && values.Select((value, i) => Equals(value, key.GetKeys()[i + 1])).All(equal => equal);
        }
    }
}
