/*
 * Maps a link record between a parameter and one of its value types. It holds an identifier, an
 * initialization text field, a required flag and references to both linked records. Field access
 * goes through GetFields() by string key, and each key is mirrored in a static descriptor.
 * Reference accessors cast the field's Value, while the other accessors return the field object
 * itself. New records get the required flag cleared on top of the base defaults.
 */
using System;


using System.Runtime.Serialization;

namespace ParameterValueTypes
{
    /// <summary>
    /// Links a parameter to a permitted value type and maps to table
    /// CALDANIX.MO_PARAMETER_MO_PARAMETER_VALUE_TYPE.
    /// </summary>
    [Serializable()]
    public class MoParameterMoParameterValueTypeEntity : App.Records.PersistentRecord
    {

		public MoParameterMoParameterValueTypeEntity():
			base("CALDANIX.MO_PARAMETER_MO_PARAMETER_VALUE_TYPE")
        {
        }

	    protected MoParameterMoParameterValueTypeEntity(string DataName) : base(DataName)
	    {
        }

        protected MoParameterMoParameterValueTypeEntity(DataObjects.ObjectDefinition od, DataAccess.DataContext apartment, object pkValue) : base(od, apartment , pkValue)
        {
        }

        protected MoParameterMoParameterValueTypeEntity(SerializationInfo info, StreamingContext context) : base(info, context)
        {
        }

        protected override EntityFactories.EntityRecord CreateInstance(DataObjects.ObjectDefinition definition, DataAccess.DataContext context, object primaryKey)
        {
            // The override returns this link type, so records created through the factory hook
            // keep the link accessors.
            return new MoParameterMoParameterValueTypeEntity(definition , context, primaryKey);
        }

        protected override EntityFactories.EntityRecord CreateEmpty()
        {
            return new MoParameterMoParameterValueTypeEntity( this.GetDataName());
        }

        public static readonly Schema.FieldDescriptor MoParameterValueTypeIdKey = new Schema.FieldDescriptor("MoParameterMoParameterValueTypeID");
        public KeyFields.IdField MoParameterValueTypeId()
        { 
             // The accessor name is shorter than its key, but the lookup string must still match
             // MoParameterValueTypeIdKey exactly.
             return  (KeyFields.IdField)this.GetFields()["MoParameterMoParameterValueTypeID"]; 
        }
        public static readonly Schema.FieldDescriptor InitializationLexemKey = new Schema.FieldDescriptor("InitializationLexem");
        public TextFields.FolderRef InitializationLexem()
        { 
             return  (TextFields.FolderRef)this.GetFields()["InitializationLexem"]; 
        }


        public static readonly Schema.FieldDescriptor RequiredParameterKey = new Schema.FieldDescriptor("RequiredParameter");
        public FlagValue RequiredParameter()
        { 
             // Returns the field object, not its value; callers read or set the flag through it,
             // as InitializeDefaults does.
             return  (FlagValue)this.GetFields()["RequiredParameter"]; 
        }








        public static readonly Schema.FieldDescriptor MoParameterKey = new Schema.FieldDescriptor("MoParameter");
        public MoParameters.MoParameterEntity MoParameter()
        {
             return (MoParameters.MoParameterEntity)this.GetFields()["MoParameter"].Value; 
        }
        public void MoParameter(MoParameters.MoParameterEntity value)
        { 
            this.GetFields()["MoParameter"].SetValue(value); 
        }
        
        public static readonly Schema.FieldDescriptor ValueTypeKey = new Schema.FieldDescriptor("MoParameterValueType");
        public Caldanix.Parameters.MoParameterValueTypeEntity ValueType()
        {
             // A null Value gives a null result, and a Value of another entity type throws
             // InvalidCastException.
             return (Caldanix.Parameters.MoParameterValueTypeEntity)this.GetFields()["MoParameterValueType"].Value; 
        }
        public void ValueType(Caldanix.Parameters.MoParameterValueTypeEntity value)
        { 
            this.GetFields()["MoParameterValueType"].SetValue(value); 
        }

        protected override void InitializeDefaults()
        {
            base.InitializeDefaults();
            // Runs after the base defaults, so a new link starts with RequiredParameter set to
            // false.
            this.RequiredParameter().SetValue(false);
        }
    }
}
