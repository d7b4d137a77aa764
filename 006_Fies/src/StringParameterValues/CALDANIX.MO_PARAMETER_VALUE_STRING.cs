/*
 * Represents a text parameter value as a subclass of the parameter value record, mapped to its own
 * table through the inherited name constructor. Besides the constructors and creation hooks, it
 * adds one folder-reference accessor for the "Value" field and, unlike the float value, sets no
 * default.
 */
using System;


using System.Runtime.Serialization;

namespace StringParameterValues
{
    /// <summary>
    /// Text parameter value, mapped to table CALDANIX.MO_PARAMETER_VALUE_STRING; the type and item
    /// fields come from MoParameterValueEntity.
    /// </summary>
    [Serializable()]
    public class MoParameterValueStringEntity : ParameterValues.MoParameterValueEntity
    {

		public MoParameterValueStringEntity():
			base("CALDANIX.MO_PARAMETER_VALUE_STRING")
        {
        }

	    protected MoParameterValueStringEntity(string DataName) : base(DataName)
	    {
        }

        protected MoParameterValueStringEntity(DataObjects.ObjectDefinition od, DataAccess.DataContext apartment, object pkValue) : base(od, apartment , pkValue)
        {
        }

        protected MoParameterValueStringEntity(SerializationInfo info, StreamingContext context) : base(info, context)
        {
        }

        protected override EntityFactories.EntityRecord CreateInstance(DataObjects.ObjectDefinition definition, DataAccess.DataContext context, object primaryKey)
        {
            return new MoParameterValueStringEntity(definition , context, primaryKey);
        }

        protected override EntityFactories.EntityRecord CreateEmpty()
        {
            // The empty copy takes this instance's data name, so it is built with the same name as
            // this instance.
            return new MoParameterValueStringEntity( this.GetDataName());
        }

        public static readonly Schema.FieldDescriptor ValueKey = new Schema.FieldDescriptor("Value");
        public TextFields.FolderRef StringValue()
        { 
             // The cast throws InvalidCastException if the "Value" field is not a FolderRef, and
             // the key must match ValueKey.
             return  (TextFields.FolderRef)this.GetFields()["Value"]; 
        }

    }
}
