using System;
using DataObjects;
using EntityFactories;

namespace Fields
{
    /// <summary>
    /// An integer column.
    /// </summary>
    [Serializable]
    public class IntegerField : DataField
    {
        public IntegerField(EntityRecord owner, FieldDefinition definition) : base(owner, definition) { }

        public new int? Value
        {
            get { return (int?)base.Value; }
            set { base.Value = value; }
        }

        /// <summary>The value, or 0 when the column is null.</summary>
        public int AsInt()
        {
            return Value ?? 0;
        }
    }
}
