using System.Linq;
using CompositeKeys;

namespace FiesPlanItems
{
    /// <summary>
    /// The part of a plan item that Fies.Planning.PeriodCache asks about.
    /// </summary>
    public partial class PathSegments
    {
        /// <summary>
        /// True when one of the parts of the key is this plan item (a key built from the item's
        /// own values, so it cannot be the source of the item's amounts).
        /// </summary>
        public bool Contains(CompositeKey key)
        {
            return key.GetKeys().Any(part => Equals(PriteTra.Expression.Lexem.AsValue(part), PrimaryKey));
        }
    }
}
