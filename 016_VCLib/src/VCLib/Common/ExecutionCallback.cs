using System;
using DataObjects;
using EntityFactories;

namespace VCLib.Common
{
    /// <summary>
    /// Makes records of a data object in the running data context and turns the values a request
    /// read into the values of that data object's columns.
    /// </summary>
    public class ExecutionCallback
    {
        private ObjectDefinition definition;

        public EntityRecord CreateObject(string dataName, bool initialize)
        {
            EntityRecord record = DataAccess.DataContext.Current.Create(dataName, initialize);
            definition = record.Description;
            return record;
        }

        /// <summary>The value read for the column, as the column's type (a database null: null).</summary>
        public object ConvertValue(string column, object value)
        {
            if (value == null || value is DBNull)
                return null;
            FieldDefinition field = definition == null ? null : definition.FindField(column);
            if (field == null || field.ValueType == typeof(object) || field.ValueType.IsInstanceOfType(value))
                return value;
            return Convert.ChangeType(value, field.ValueType);
        }
    }
}
