using System;
using DataObjects;
using EntityFactories;

namespace KeyFields
{
    /// <summary>
    /// The primary key column of a record.
    /// </summary>
    [Serializable]
    public class IdField : Fields.DataField
    {
        public IdField(EntityRecord owner, FieldDefinition definition) : base(owner, definition) { }

        /// <summary>The key as a Guid (Guid.Empty when null).</summary>
        public Guid GuidValue()
        {
            return Value == null ? Guid.Empty : (Guid)Value;
        }

        /// <summary>The key as a Guid (as GuidValue).</summary>
        public Guid GetGuid()
        {
            return GuidValue();
        }
    }
}
