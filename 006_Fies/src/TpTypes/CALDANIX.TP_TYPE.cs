/*
 * Defines the persistent record for a TpType, which can point to an owner record of the same type
 * and exposes sets of inner types and dependency settings. For role contexts,
 * GetRequiredAttributes requests the owner reference and the dependency-setting items, along with
 * the paths those items themselves need. Validate then uses both: it validates each dependency
 * setting and rejects a type that names itself as owner. New records get Position 0 from
 * InitializeDefaults.
 */
namespace TpTypes
{
    /// <summary>
    /// Stored record for CALDANIX.TP_TYPE. Each accessor looks up its member by a string literal
    /// that must match the string in the matching *Key descriptor below.
    /// </summary>
    [System.Serializable]
    public class TpTypeEntity : App.Records.PersistentRecord
    {
        
        /// <summary>
        /// Fixes the data name for new records. CreateEmpty uses the protected string constructor
        /// instead, so a copy keeps the current name.
        /// </summary>
        public TpTypeEntity() : 
                base("CALDANIX.TP_TYPE")
        {
        }
        
        protected TpTypeEntity(string DataName) : 
                base(DataName)
        {
        }
        
        protected TpTypeEntity(DataObjects.ObjectDefinition od, DataAccess.DataContext apartment, object pkValue) : 
                base(od, apartment, pkValue)
        {
        }
        
        protected TpTypeEntity(System.Runtime.Serialization.SerializationInfo info, System.Runtime.Serialization.StreamingContext context) : 
                base(info, context)
        {
        }
        
        /// <summary>
        /// The base class calls this factory override to build a typed record for a definition,
        /// context and key value.
        /// </summary>
        protected override EntityFactories.EntityRecord CreateInstance(DataObjects.ObjectDefinition od, DataAccess.DataContext apartment, object pkValue)
        {
            return new TpTypeEntity(od, apartment, pkValue);
        }
        
        protected override EntityFactories.EntityRecord CreateEmpty()
        {
            return new TpTypeEntity(this.GetDataName());
        }
        
        public KeyFields.IdField TpTypeId()
        {
            return ((KeyFields.IdField)(this.GetMembers()["TpTypeID"]));
        }
        
        public TextFields.FolderRef Name()
        {
            return ((TextFields.FolderRef)(this.GetMembers()["Name"]));
        }
        
        public FlagValue IsActive()
        {
            return ((FlagValue)(this.GetMembers()["IsActive"]));
        }
        
        public Fields.IntegerField Position()
        {
            return ((Fields.IntegerField)(this.GetMembers()["Position"]));
        }
        
        /// <summary>
        /// Returns the owner record itself, read from the member's Value. SetOwnerTpType writes the
        /// same member string.
        /// </summary>
        public TpTypeEntity OwnerTpType()
        {
            return ((TpTypeEntity)(this.GetMembers()["OwnerTpType"].Value));
        }
        
        public void SetOwnerTpType(TpTypeEntity value)
        {
            this.GetMembers()["OwnerTpType"].SetValue(value);
        }
        
        public PlanValueSmoSet InnerTpTypes()
        {
            return ((PlanValueSmoSet)(this.GetMembers()["InnerTpTypes"]));
        }
        
        public PlanValueSmoSet TpTypeDependencySettings()
        {
            return ((PlanValueSmoSet)(this.GetMembers()["TpTypeDependencySettings"]));
        }
        
        protected override void InitializeDefaults()
        {
            base.InitializeDefaults();
            // The default is set only after base.InitializeDefaults(). Every new type starts at
            // Position 0 until it is given another value.
            this.Position().SetDefaultValue(0);
        }
        
        /// <summary>
        /// Starts from the base set. For contexts that are not role contexts, nothing is added.
        /// </summary>
        public override AttributeSet GetRequiredAttributes(AttributeContext member)
        {
            AttributeSet required = base.GetRequiredAttributes(member);
            // For role contexts this requests the owner reference and the dependency setting
            // items. These are the two things Validate reads.
            if ((member is RoleContext))
            {
                required.Add(new PriteTra.Expression.Path(TpTypeEntity.OwnerTpTypeKey));
                // Under the TpTypeDependencySettings path, adds the paths that the
                // dependency-setting record type reports as required for the same context, so each
                // item comes with the members its own type asks for.
                required.GetSubset(new PriteTra.Expression.Path(TpTypeEntity.TpTypeDependencySettingsKey)).AddPaths(EntityFactories.EntityRecord.GetRequiredAttributesFor("CALDANIX.TP_TYPE_DEPENDENCY_SETTING", member).Paths);
            }
            return required;
        }
        
        protected override RuleSet Validate(RoleContext collection)
        {
            RuleSet result = base.Validate(collection);
            // Each dependency-setting item is validated into the same result before the owner
            // check, so errors from both are returned together.
            this.ValidateChildren(collection, TpTypeEntity.TpTypeDependencySettingsKey, result);
            // Only the direct owner is compared with this record. Example: a type whose
            // OwnerTpType is itself gets one error, keyed to OwnerTpTypeKey.
            if (EntityFactories.EntityRecord.AreEqual(this, this.OwnerTpType()))
            {
                result.AddError(this, TpTypeEntity.OwnerTpTypeKey, "Нельзя выбирать в качестве основного вида МП текущий вид МП");
            }
            return result;
        }
        
        public static readonly Schema.FieldDescriptor TpTypeIdKey = new Schema.FieldDescriptor("TpTypeID");
        
        public static readonly Schema.FieldDescriptor NameKey = new Schema.FieldDescriptor("Name");
        
        public static readonly Schema.FieldDescriptor IsActiveKey = new Schema.FieldDescriptor("IsActive");
        
        public static readonly Schema.FieldDescriptor PositionKey = new Schema.FieldDescriptor("Position");
        
        public static readonly Schema.FieldDescriptor OwnerTpTypeKey = new Schema.FieldDescriptor("OwnerTpType");
        
        public static readonly Schema.FieldDescriptor InnerTpTypesKey = new Schema.FieldDescriptor("InnerTpTypes");
        
        public static readonly Schema.FieldDescriptor TpTypeDependencySettingsKey = new Schema.FieldDescriptor("TpTypeDependencySettings");
    }
}
