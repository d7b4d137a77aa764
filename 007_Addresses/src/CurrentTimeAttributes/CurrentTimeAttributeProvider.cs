using System;
using System.Collections.Generic;
using VCLib.Common;
using VCLib.SDProcessing;
using VCLib.Server;

namespace CurrentTimeAttributes
{
    /// <summary>
    /// Supplies the CURRENT_DATETIME and CURRENT_MO request attributes; any other attribute falls
    /// through to the base provider.
    /// </summary>
    public class CurrentTimeAttributeProvider : IxbeVel.Server.FormattedRequestAttribute
    {
        /// <summary>
        /// Идентификатор параметра CURRENT_DATETIME
        /// </summary>
        public static readonly AttributeName CurrentDateTimeAttribute = new AttributeName("CURRENT_DATETIME");
        /// <summary>
        /// Идентификатор параметра CURRENT_MO
        /// </summary>
        public static readonly AttributeName CurrentMonthAttribute = new AttributeName("CURRENT_MO");

        public override List<ProcessContext.AttributeDescriptor> GetAttributeList(string entity, string query)
        {
            var res = base.GetAttributeList(entity, query);
            // Only CURRENT_DATETIME is advertised in the list; CURRENT_MO is still answered by
            // GetRequestAttribute when asked for.
            res.Add(new ProcessContext.AttributeDescriptor(CurrentDateTimeAttribute.GetId(), "Текущее дата и время", DataObjects.FieldKind.DateTime, null));
            return res;
        }

        public override object GetRequestAttribute(PathSegment attribute)
        {
            if (CurrentDateTimeAttribute.Equals(attribute))
            {

                // Local server time, read anew on every request, so two reads in one query can
                // differ.
                return DateTime.Now;
            }
            if (CurrentMonthAttribute.Equals(attribute))
            {
                // Yields null when the session has no current object; a current object that is not
                // a record throws on the cast.
                return ((EntityFactories.EntityRecord)SessionContext.GetCurrentObject())?.PrimaryKey;
            }
            return base.GetRequestAttribute(attribute);
        }
    }
}
