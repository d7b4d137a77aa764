using System.Collections.Generic;
using VCLib.Common;

namespace IxbeVel.Server
{
    /// <summary>
    /// A server component that gives the values of request attributes (see VCLib.SDProcessing)
    /// and lists the ones it offers.
    /// </summary>
    public abstract class FormattedRequestAttribute : ProcessBase
    {
        /// <summary>What GetRequestAttribute gives for an attribute this provider does not know.</summary>
        public static readonly object NotAnswered = new object();

        public virtual List<ProcessContext.AttributeDescriptor> GetAttributeList(string entity, string query)
        {
            return new List<ProcessContext.AttributeDescriptor>();
        }

        public virtual object GetRequestAttribute(PathSegment attribute)
        {
            return NotAnswered;
        }
    }
}
