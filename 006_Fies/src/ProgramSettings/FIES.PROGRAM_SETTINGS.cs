/*
 * Maps one row of FIES.PROGRAM_SETTINGS to a typed record with an ID, three flag fields and four
 * status fields. Each field is read from the base record's field collection by its stored column
 * name and cast to its field type. The factory overrides give the base class new instances of this
 * type, and InitializeDefaults layers one explicit default over the base defaults.
 */
namespace ProgramSettings {
    using System;
    using System.Runtime.Serialization;
    
    
    [Serializable()]
    public class ProgramSettingsEntity : App.Records.PersistentRecord {
        
        public static readonly Schema.FieldDescriptor ProgramSettingsIdKey = new Schema.FieldDescriptor("ProgramSettingsID");

        public static readonly Schema.FieldDescriptor IsMeetingKey = new Schema.FieldDescriptor("IsMeeting");

        public static readonly Schema.FieldDescriptor IsRequestMonthCheckKey = new Schema.FieldDescriptor("IsRequestMonthCheck");

        /// <summary>
        /// The stored name is UseSubprogramm, while the descriptor and accessor are named
        /// UseSubprogram. Lookups must keep using the stored spelling, as the accessor below does.
        /// </summary>
        public static readonly Schema.FieldDescriptor UseSubprogramKey = new Schema.FieldDescriptor("UseSubprogramm");

        public static readonly Schema.FieldDescriptor RequestQuarterValuesSpreadTypeKey = new Schema.FieldDescriptor("RequestQuarterValuesSpreadType");

        public static readonly Schema.FieldDescriptor PlanRequestCorrectCreationTypeKey = new Schema.FieldDescriptor("PlanRequestCorrectCreationType");

        public static readonly Schema.FieldDescriptor AvailableRequestsNumberForMoKey = new Schema.FieldDescriptor("AvailableRequestsNumberForMo");

        public static readonly Schema.FieldDescriptor ProtocolValueSourceKey = new Schema.FieldDescriptor("ProtocolValueSource");
        
        /// <summary>
        /// Fixes the data name to FIES.PROGRAM_SETTINGS. A subclass can pass another name through
        /// the protected string overload, and CreateEmpty then carries it over via GetDataName.
        /// </summary>
        public ProgramSettingsEntity() : 
                base("FIES.PROGRAM_SETTINGS") {
        }
        
        protected ProgramSettingsEntity(string DataName) : 
                base(DataName) {
        }
        
        protected ProgramSettingsEntity(DataObjects.ObjectDefinition od, DataAccess.DataContext apartment, 
                object pkValue) : 
                base(od, apartment, pkValue) {
        }
        
        protected ProgramSettingsEntity(System.Runtime.Serialization.SerializationInfo info, System.Runtime.Serialization.StreamingContext context) : 
                base(info, context) {
        }
        
        protected override EntityFactories.EntityRecord CreateInstance(DataObjects.ObjectDefinition od, DataAccess.DataContext apartment, object pkValue) {
            // Hands the base class a ProgramSettingsEntity for the given definition, apartment and
            // key value.
            return new ProgramSettingsEntity(od, apartment, pkValue);
        }
        
        protected override EntityFactories.EntityRecord CreateEmpty() {
            return new ProgramSettingsEntity(this.GetDataName());
        }

        
        public KeyFields.IdField ProgramSettingsId() {
            return ((KeyFields.IdField)(this.GetFields()["ProgramSettingsID"]));
        }
        
        public FlagValue IsMeeting() {
            // Each accessor throws InvalidCastException if the stored field is not of the cast
            // type. Because lookups use literal strings, these names must match the descriptors
            // above.
            return ((FlagValue)(this.GetFields()["IsMeeting"]));
        }
        
        public FlagValue IsRequestMonthCheck() {
            return ((FlagValue)(this.GetFields()["IsRequestMonthCheck"]));
        }
        
        public FlagValue UseSubprogram() {
            return ((FlagValue)(this.GetFields()["UseSubprogramm"]));
        }
        
        public EnumFields.StatusField RequestQuarterValuesSpreadType() {
            return ((EnumFields.StatusField)(this.GetFields()["RequestQuarterValuesSpreadType"]));
        }
        
        public EnumFields.StatusField PlanRequestCorrectCreationType() {
            return ((EnumFields.StatusField)(this.GetFields()["PlanRequestCorrectCreationType"]));
        }
        
        public EnumFields.StatusField AvailableRequestsNumberForMo() {
            return ((EnumFields.StatusField)(this.GetFields()["AvailableRequestsNumberForMo"]));
        }
        
        public EnumFields.StatusField ProtocolValueSource() {
            return ((EnumFields.StatusField)(this.GetFields()["ProtocolValueSource"]));
        }
        
        /// <summary>
        /// Only ProtocolValueSource gets an explicit default of 0 here. The other flags and enum
        /// fields keep whatever base.InitializeDefaults assigns.
        /// </summary>
        protected override void InitializeDefaults() {
            // Calling base first means the 0 written on the next line is what a new record holds,
            // not any value the base may assign.
            base.InitializeDefaults();
            this.ProtocolValueSource().SetValue(0);
        }
    }
}
