/*
 * Defines a persistent record for "FIES.LIMIT_VALUE" that holds an amount and links to three other
 * entities. The ID and the amount are exposed as field objects. The three links read the field's
 * Value and cast it to the target entity type, and they write through SetValue. InitializeDefaults
 * adds a zero default for the amount on top of the base defaults.
 */
namespace Fies.LimitValue {
    [System.Serializable]
    public class LimitValueEntity : App.Records.PersistentRecord {
        
        public LimitValueEntity() : 
                base("FIES.LIMIT_VALUE") {
        }
        
        protected LimitValueEntity(string DataName) : 
                base(DataName) {
        }
        
        protected LimitValueEntity(DataObjects.ObjectDefinition od, DataAccess.DataContext apartment, object pkValue) : 
                base(od, apartment, pkValue) {
        }
        
        protected LimitValueEntity(System.Runtime.Serialization.SerializationInfo info, System.Runtime.Serialization.StreamingContext context) : 
                base(info, context) {
        }
        
        protected override EntityFactories.EntityRecord CreateInstance(DataObjects.ObjectDefinition od, DataAccess.DataContext apartment, object pkValue) {
            return new LimitValueEntity(od, apartment, pkValue);
        }
        
        protected override EntityFactories.EntityRecord CreateEmpty() {
            return new LimitValueEntity(this.GetDataName());
        }
        
        public KeyFields.IdField LimitValueId
        {
            get {
                return ((KeyFields.IdField)(this.GetFields()["LimitValueID"]));
            }
        }
        
        /// <summary>
        /// Unlike the three link properties below, this returns the Amount field object itself, so
        /// callers read and change the amount through that field rather than through a setter here.
        /// </summary>
        public Amount LimitValue
        {
            get {
                return ((Amount)(this.GetFields()["LimitValue"]));
            }
        }
        
        public FiesPlanItemLimits.PlanItemLimitsEntity PlanItemLimits
        {
            get {
                // The stored Value is cast on every read; a null Value yields null rather than an
                // exception, while an object of another type throws InvalidCastException.
                return ((FiesPlanItemLimits.PlanItemLimitsEntity)(this.GetFields()["PlanItemLimits"].Value));
            }
            set {
                // The setter takes any PlanItemLimitsEntity, including null, and passes it
                // unchanged to the field's SetValue.
                this.GetFields()["PlanItemLimits"].SetValue(value);
            }
        }
        
        public Caldanix.PlanLimits.ExpressionRow PlanLimitType
        {
            get {
                return ((Caldanix.PlanLimits.ExpressionRow)(this.GetFields()["PlanLimitType"].Value));
            }
            set {
                this.GetFields()["PlanLimitType"].SetValue(value);
            }
        }
        
        public ParameterGroups.ParameterGroupEntity ParameterGroup
        {
            get {
                return ((ParameterGroups.ParameterGroupEntity)(this.GetFields()["ParameterGroup"].Value));
            }
            set {
                this.GetFields()["ParameterGroup"].SetValue(value);
            }
        }
        
        protected override void InitializeDefaults() {
            base.InitializeDefaults();
            // The base defaults are applied first, then LimitValue gets decimal.Zero as the
            // default a new record starts with.
            this.LimitValue.SetDefaultValue(decimal.Zero);
        }
        
        /// <summary>
        /// Descriptor names match the string keys used by the accessors above; both must change
        /// together.
        /// </summary>
        public static readonly Schema.FieldDescriptor LimitValueIdColumn = new Schema.FieldDescriptor("LimitValueID");
        
        public static readonly Schema.FieldDescriptor LimitValueColumn = new Schema.FieldDescriptor("LimitValue");
        
        public static readonly Schema.FieldDescriptor PlanItemLimitsColumn = new Schema.FieldDescriptor("PlanItemLimits");
        
        public static readonly Schema.FieldDescriptor PlanLimitTypeColumn = new Schema.FieldDescriptor("PlanLimitType");
        
        public static readonly Schema.FieldDescriptor ParameterGroupColumn = new Schema.FieldDescriptor("ParameterGroup");
    }
}
