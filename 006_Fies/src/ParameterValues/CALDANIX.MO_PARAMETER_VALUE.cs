/*
 * Defines the base parameter value record, which holds its identifier and references to its value
 * type and parameter item. The date, float and string value records derive from it: they reuse
 * these fields and pass their own table names through the protected name constructor.
 */
using System;


using System.Runtime.Serialization;

namespace ParameterValues
{
    /// <summary>
    /// Marked serializable and paired with the protected SerializationInfo constructor, so derived
    /// value records can forward deserialization to this class.
    /// </summary>
    [Serializable()]
    public class MoParameterValueEntity : App.Records.PersistentRecord
    {

		public MoParameterValueEntity():
			base("CALDANIX.MO_PARAMETER_VALUE")
        {
        }

	    /// <summary>
	    /// Used by CreateEmpty and by the date, float and string subclasses, each of which passes
	    /// its own table name instead of CALDANIX.MO_PARAMETER_VALUE.
	    /// </summary>
	    protected MoParameterValueEntity(string DataName) : base(DataName)
	    {
        }

        protected MoParameterValueEntity(DataObjects.ObjectDefinition od, DataAccess.DataContext apartment, object pkValue) : base(od, apartment , pkValue)
        {
        }

        protected MoParameterValueEntity(SerializationInfo info, StreamingContext context) : base(info, context)
        {
        }

        protected override EntityFactories.EntityRecord CreateInstance(DataObjects.ObjectDefinition definition, DataAccess.DataContext context, object primaryKey)
        {
            // Each subclass overrides this hook, so this version produces plain base records.
            return new MoParameterValueEntity(definition , context, primaryKey);
        }

        protected override EntityFactories.EntityRecord CreateEmpty()
        {
            return new MoParameterValueEntity( this.GetDataName());
        }

        public static readonly Schema.FieldDescriptor MoParameterValueIdKey = new Schema.FieldDescriptor("MoParameterValueID");
        public KeyFields.IdField ParameterValueId()
        { 
             return  (KeyFields.IdField)this.GetFields()["MoParameterValueID"]; 
        }


        public static readonly Schema.FieldDescriptor ValueTypeKey = new Schema.FieldDescriptor("MoParameterValueType");
        public Caldanix.Parameters.MoParameterValueTypeEntity ValueType()
        {
             return (Caldanix.Parameters.MoParameterValueTypeEntity)this.GetFields()["MoParameterValueType"].Value; 
        }
        public void ValueType(Caldanix.Parameters.MoParameterValueTypeEntity value)
        { 
            this.GetFields()["MoParameterValueType"].SetValue(value); 
        }

        public static readonly Schema.FieldDescriptor ParameterItemKey = new Schema.FieldDescriptor("MoParameterItem");
        public MoParameterItems.MoParameterItemEntity ParameterItem()
        {
             // Returns null when the stored Value is null; a Value of another type throws
             // InvalidCastException.
             return (MoParameterItems.MoParameterItemEntity)this.GetFields()["MoParameterItem"].Value; 
        }
        public void ParameterItem(MoParameterItems.MoParameterItemEntity value)
        { 
            this.GetFields()["MoParameterItem"].SetValue(value); 
        }
    }
}
