/*
 * Defines a link record that ties one plan parameter to one plan section. It also stores a section
 * object id and name as text fields. Fields are read by string name from the base's field
 * collection. The two references are read through the field's Value and written through SetValue.
 * Factory overrides let the base create bound or blank instances of this type.
 */
namespace PlanSections2
{
    /// <summary>
    /// Link record stored under "CALDANIX.PLAN_PARAMETR_SECTION". It joins one plan parameter to
    /// one plan section.
    /// </summary>
    [System.Serializable()]
    public class PlanParametrSectionEntity : App.Records.PersistentRecord
    {
        /// <summary>
        /// Each descriptor string must match the key used by the corresponding getter below.
        /// </summary>
        public static readonly Schema.FieldDescriptor PlanParametrSectionIdKey = new Schema.FieldDescriptor("PlanParametrSectionID");
        public static readonly Schema.FieldDescriptor PlanSectionObjectIdKey = new Schema.FieldDescriptor("PlanSectionObjectID");
        public static readonly Schema.FieldDescriptor PlanSectionObjectNameKey = new Schema.FieldDescriptor("PlanSectionObjectName");
        public static readonly Schema.FieldDescriptor PlanParameterKey = new Schema.FieldDescriptor("PlanParameter");
        public static readonly Schema.FieldDescriptor PlanSectionKey = new Schema.FieldDescriptor("PlanSection");
        
        public PlanParametrSectionEntity() : 
                base("CALDANIX.PLAN_PARAMETR_SECTION")
        {
        }
        
        /// <summary>
        /// Used by CreateEmpty, and available to subclasses, to build a blank record under a given
        /// data name.
        /// </summary>
        protected PlanParametrSectionEntity(string DataName) : 
                base(DataName)
        {
        }
        
        /// <summary>
        /// Reached through CreateInstance when the base needs a record bound to a data context and
        /// primary key.
        /// </summary>
        protected PlanParametrSectionEntity(DataObjects.ObjectDefinition od, DataAccess.DataContext apartment, object pkValue) : 
                base(od, apartment, pkValue)
        {
        }
        
        protected PlanParametrSectionEntity(System.Runtime.Serialization.SerializationInfo info, System.Runtime.Serialization.StreamingContext context) : 
                base(info, context)
        {
        }
        
        /// <summary>
        /// Returning this type keeps records loaded by the base as PlanParametrSectionEntity rather
        /// than a plain base record.
        /// </summary>
        protected override EntityFactories.EntityRecord CreateInstance(DataObjects.ObjectDefinition objectDefinition, DataAccess.DataContext dataContext, object primaryKey)
        {
            return new PlanParametrSectionEntity(objectDefinition, dataContext, primaryKey);
        }
        
        protected override EntityFactories.EntityRecord CreateEmpty()
        {
            // The blank record reuses this instance's data name.
            return new PlanParametrSectionEntity(base.GetDataName());
        }
        
        [System.Runtime.CompilerServices.SpecialName()]
        public KeyFields.IdField GetPlanParametrSectionId()
        {
            return ((KeyFields.IdField)(this.GetFields()["PlanParametrSectionID"]));
        }
        
        [System.Runtime.CompilerServices.SpecialName()]
        public TextFields.FolderRef GetPlanSectionObjectId()
        {
            // This is a text field kept alongside the PlanSection reference.
            return ((TextFields.FolderRef)(this.GetFields()["PlanSectionObjectID"]));
        }
        
        [System.Runtime.CompilerServices.SpecialName()]
        public TextFields.FolderRef GetPlanSectionObjectName()
        {
            return ((TextFields.FolderRef)(this.GetFields()["PlanSectionObjectName"]));
        }
        
        [System.Runtime.CompilerServices.SpecialName()]
        public PlanParameters.ParameterDefinition GetPlanParameter()
        {
            // Returns the linked parameter from the field's Value, or null when Value is null.
            return ((PlanParameters.ParameterDefinition)(this.GetFields()["PlanParameter"].Value));
        }
        
        [System.Runtime.CompilerServices.SpecialName()]
        public void SetPlanParameter(PlanParameters.ParameterDefinition value)
        {
            this.GetFields()["PlanParameter"].SetValue(value);
        }
        
        [System.Runtime.CompilerServices.SpecialName()]
        public PlanSections.PlanItem GetPlanSection()
        {
            // The section reference works the same way as PlanParameter: it is read through Value
            // with a cast, and written through SetValue.
            return ((PlanSections.PlanItem)(this.GetFields()["PlanSection"].Value));
        }
        
        [System.Runtime.CompilerServices.SpecialName()]
        public void SetPlanSection(PlanSections.PlanItem value)
        {
            this.GetFields()["PlanSection"].SetValue(value);
        }
    }
}
