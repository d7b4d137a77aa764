/*
 * Represents one date-valued parameter value as a subclass of the parameter value record, reading
 * and writing through the inherited field collection. It supplies a public constructor bound to
 * its own table name, constructors for factory creation, deserialization and copying, and a typed
 * accessor for the date held under the "Value" key.
 */
using System;


using System.Runtime.Serialization;

namespace DateParameterValues
{
    /// <summary>
    /// Date-valued parameter, mapped to table CALDANIX.MO_PARAMETER_VALUE_DATE; the type and item
    /// fields come from MoParameterValueEntity.
    /// </summary>
    [Serializable()]
    public class MoParameterValueDateEntity : ParameterValues.MoParameterValueEntity
    {

		public MoParameterValueDateEntity():
			base("CALDANIX.MO_PARAMETER_VALUE_DATE")
        {
        }

	    protected MoParameterValueDateEntity(string DataName) : base(DataName)
	    {
        }

        protected MoParameterValueDateEntity(DataObjects.ObjectDefinition od, DataAccess.DataContext apartment, object pkValue) : base(od, apartment , pkValue)
        {
        }

        protected MoParameterValueDateEntity(SerializationInfo info, StreamingContext context) : base(info, context)
        {
        }

        protected override EntityFactories.EntityRecord CreateInstance(DataObjects.ObjectDefinition definition, DataAccess.DataContext context, object primaryKey)
        {
            // Returning this subclass from the factory hook means records created through it
            // expose DateValue as well as the inherited accessors.
            return new MoParameterValueDateEntity(definition , context, primaryKey);
        }

        protected override EntityFactories.EntityRecord CreateEmpty()
        {
            return new MoParameterValueDateEntity( this.GetDataName());
        }

        public static readonly Schema.FieldDescriptor ValueKey = new Schema.FieldDescriptor("Value");
        public TimeFields.DateTimeField DateValue()
        { 
             return  (TimeFields.DateTimeField)this.GetFields()["Value"]; 
        }

    }
}
