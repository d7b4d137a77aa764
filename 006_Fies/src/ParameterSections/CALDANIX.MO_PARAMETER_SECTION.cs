/*
 * Maps one section entry record that ties a parameter to a plan section. It stores an identifier
 * field, two folder-reference fields for the plan section object's id and name, and references to
 * two other records. Each accessor looks up its field in GetFields() by the same string as its
 * static descriptor, so a descriptor and its lookup key must change together. Reference getters
 * read the field's Value and cast it, and the paired setters write through SetValue.
 */
using System;


using System.Runtime.Serialization;

namespace ParameterSections
{
    /// <summary>
    /// One section entry, pointing to a parameter and a plan section; maps to table
    /// CALDANIX.MO_PARAMETER_SECTION.
    /// </summary>
    [Serializable()]
    public class MoParameterSectionEntity : App.Records.PersistentRecord
    {

		public MoParameterSectionEntity():
			base("CALDANIX.MO_PARAMETER_SECTION")
        {
        }

	    protected MoParameterSectionEntity(string DataName) : base(DataName)
	    {
        }

        protected MoParameterSectionEntity(DataObjects.ObjectDefinition od, DataAccess.DataContext apartment, object pkValue) : base(od, apartment , pkValue)
        {
        }

        protected MoParameterSectionEntity(SerializationInfo info, StreamingContext context) : base(info, context)
        {
        }

        protected override EntityFactories.EntityRecord CreateInstance(DataObjects.ObjectDefinition definition, DataAccess.DataContext context, object primaryKey)
        {
            // Returning this subclass keeps records created through the factory hook typed as
            // section entries.
            return new MoParameterSectionEntity(definition , context, primaryKey);
        }

        protected override EntityFactories.EntityRecord CreateEmpty()
        {
            // Passes this instance's data name, so the empty copy is built with the same name as
            // the instance it came from.
            return new MoParameterSectionEntity( this.GetDataName());
        }

        public static readonly Schema.FieldDescriptor ParameterSectionIdKey = new Schema.FieldDescriptor("MoParameterSectionID");
        public KeyFields.IdField ParameterSectionId()
        { 
             return  (KeyFields.IdField)this.GetFields()["MoParameterSectionID"]; 
        }


        public static readonly Schema.FieldDescriptor PlanSectionObjectIdKey = new Schema.FieldDescriptor("PlanSectionObjectID");
        public TextFields.FolderRef PlanSectionObjectId()
        { 
             return  (TextFields.FolderRef)this.GetFields()["PlanSectionObjectID"]; 
        }


        public static readonly Schema.FieldDescriptor PlanSectionObjectNameKey = new Schema.FieldDescriptor("PlanSectionObjectName");
        public TextFields.FolderRef PlanSectionObjectName()
        { 
             return  (TextFields.FolderRef)this.GetFields()["PlanSectionObjectName"]; 
        }


        public static readonly Schema.FieldDescriptor MoParameterKey = new Schema.FieldDescriptor("MoParameter");
        public MoParameters.MoParameterEntity MoParameter()
        {
             // If the stored Value is null the cast yields null; a Value of any other type throws
             // InvalidCastException.
             return (MoParameters.MoParameterEntity)this.GetFields()["MoParameter"].Value; 
        }
        public void MoParameter(MoParameters.MoParameterEntity value)
        { 
            this.GetFields()["MoParameter"].SetValue(value); 
        }
        
        public static readonly Schema.FieldDescriptor PlanSectionKey = new Schema.FieldDescriptor("PlanSection");
        public PlanSections.PlanItem PlanSection()
        {
             return (PlanSections.PlanItem)this.GetFields()["PlanSection"].Value; 
        }
        /// <summary>
        /// Overloads the getter by parameter, so PlanSection() reads the field and
        /// PlanSection(item) writes the same field.
        /// </summary>
        public void PlanSection(PlanSections.PlanItem value)
        { 
            this.GetFields()["PlanSection"].SetValue(value); 
        }
    }
}
