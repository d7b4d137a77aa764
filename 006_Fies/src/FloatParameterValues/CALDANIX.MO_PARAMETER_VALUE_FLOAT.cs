/*
 * Represents a numeric parameter value stored as an Amount, extending the parameter value record
 * with its own table name and a "Value" field accessor. The creation hooks return this subclass,
 * and its defaults are applied on top of the base defaults so that a new record starts at zero.
 */
using System;


using System.Runtime.Serialization;

namespace FloatParameterValues
{
    /// <summary>
    /// Numeric parameter value held in an Amount field, mapped to table
    /// CALDANIX.MO_PARAMETER_VALUE_FLOAT.
    /// </summary>
    [Serializable()]
    public class MoParameterValueFloatEntity : ParameterValues.MoParameterValueEntity
    {

		public MoParameterValueFloatEntity():
			base("CALDANIX.MO_PARAMETER_VALUE_FLOAT")
        {
        }

	    protected MoParameterValueFloatEntity(string DataName) : base(DataName)
	    {
        }

        protected MoParameterValueFloatEntity(DataObjects.ObjectDefinition od, DataAccess.DataContext apartment, object pkValue) : base(od, apartment , pkValue)
        {
        }

        protected MoParameterValueFloatEntity(SerializationInfo info, StreamingContext context) : base(info, context)
        {
        }

        protected override EntityFactories.EntityRecord CreateInstance(DataObjects.ObjectDefinition definition, DataAccess.DataContext context, object primaryKey)
        {
            return new MoParameterValueFloatEntity(definition , context, primaryKey);
        }

        protected override EntityFactories.EntityRecord CreateEmpty()
        {
            return new MoParameterValueFloatEntity( this.GetDataName());
        }

        public static readonly Schema.FieldDescriptor ValueKey = new Schema.FieldDescriptor("Value");
        public Amount FloatValue()
        { 
             // The cast throws InvalidCastException if the field under "Value" is not an Amount,
             // so this key must stay in step with ValueKey.
             return  (Amount)this.GetFields()["Value"]; 
        }

        protected override void InitializeDefaults()
        {
            // Base defaults are applied first and the amount is set to decimal.Zero afterwards, so
            // this is the last value written.
            base.InitializeDefaults();
            this.FloatValue().SetValue(decimal.Zero);
        }
    }
}
