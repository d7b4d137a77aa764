using System;
using DataObjects;
using EntityFactories;

namespace TimeFields
{
    /// <summary>
    /// A date and time column.
    /// </summary>
    [Serializable]
    public class DateTimeField : Fields.DataField
    {
        public DateTimeField(EntityRecord owner, FieldDefinition definition) : base(owner, definition) { }

        public new DateTime? Value
        {
            get { return (DateTime?)base.Value; }
            set { base.Value = value; }
        }

        /// <summary>The date of a column that is not empty.</summary>
        public DateTime GetValue()
        {
            return Value.Value;
        }
    }
}
