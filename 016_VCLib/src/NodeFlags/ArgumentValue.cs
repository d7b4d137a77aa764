using System;

namespace NodeFlags
{
    /// <summary>
    /// A key that a bound control, a list or a request names: one column of a record
    /// (NodeKinds.BindingMode) or a path of columns (Collections2.ArgumentList).
    /// </summary>
    [Serializable]
    public abstract class ArgumentValue
    {
        /// <summary>The column or path as records read and write it.</summary>
        public abstract ConfigOption ToOption();

        /// <summary>The value at the key in the record (a link gives the referenced record); null when there is no record.</summary>
        public object GetValue(EntityFactories.EntityRecord record)
        {
            return record == null ? null : record.GetFieldValue(ToOption());
        }

        /// <summary>Sets the value at the key in the record.</summary>
        public void SetValue(EntityFactories.EntityRecord record, object value)
        {
            record.SetFieldValue(ToOption(), value);
        }
    }
}
