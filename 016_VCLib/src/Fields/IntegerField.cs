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

        /// <summary>The value, or 0 when the column is null (as AsInt).</summary>
        public int GetNumber()
        {
            return AsInt();
        }

        public void SetNumber(int number)
        {
            Value = number;
        }

        /// <summary>True when the value is set and not 0.</summary>
        public bool IsNonZero()
        {
            return AsInt() != 0;
        }
    }
}
