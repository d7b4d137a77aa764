/*
 * Common parent of the record types; it only forwards each of its three protected constructors
 * unchanged to RecordBase.
 */
using System;
using System.Runtime.Serialization;

namespace EntityModel
{
    [Serializable]
    public class EntityBase :
        RecordBase
    {
        protected EntityBase(System.String n)
            : base(n)
        {
        }
        protected EntityBase(FailureInfo se, StreamContext e, Object v)
            : base(se, e, v)
        {
        }
        protected EntityBase(SerializationInfo info, StreamingContext c)
            : base(info, c)
        {
        }
    }
}
