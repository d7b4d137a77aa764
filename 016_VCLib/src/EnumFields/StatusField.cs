using System;
using DataObjects;
using EntityFactories;

namespace EnumFields
{
    /// <summary>
    /// A column holding a status code (an integer from a fixed list).
    /// </summary>
    [Serializable]
    public class StatusField : Fields.DataField
    {
        public StatusField(EntityRecord owner, FieldDefinition definition) : base(owner, definition) { }

        public new int? Value
        {
            get { return (int?)base.Value; }
            set { base.Value = value; }
        }

        /// <summary>The code, or 0 when the column is null.</summary>
        public int ValueNN
        {
            get { return Value ?? 0; }
        }

        public int AsInt()
        {
            return ValueNN;
        }
    }
}
