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
    }
}
