/*
 * Builds one part of a serializable persistent record for month values. Its constructors pass a
 * data name, an object definition with context and key, or serialization data to the base record,
 * and the two factory overrides create new instances through those constructors.
 */
namespace MonthValueModels {
    using System;
    
    
    [System.Serializable()]
    public partial class MonthValue : App.Records.PersistentRecord {
        
        public bool Enabled;
        
        /// <summary>
        /// Starts at minus one instead of the decimal default of zero.
        /// </summary>
        public decimal Weight = decimal.MinusOne;
        
        /// <summary>
        /// The parameterless form always binds the record to the "CALDANIX.MONTH_VALUE" data name.
        /// </summary>
        public MonthValue() 
                : base("CALDANIX.MONTH_VALUE") {
        }
        
        protected MonthValue(string DataName) 
                : base(DataName) {
        }
        
        protected MonthValue(DataObjects.ObjectDefinition od, DataAccess.DataContext apartment, object pkValue) 
                : base(od, apartment, pkValue) {
        }
        
        protected MonthValue(System.Runtime.Serialization.SerializationInfo info, System.Runtime.Serialization.StreamingContext context) : 
                base(info, context) {
        }
        
        protected override EntityFactories.EntityRecord CreateInstance(DataObjects.ObjectDefinition a, DataAccess.DataContext b, object c) {
            // Passes the definition, context and key straight to the matching protected
            // constructor.
            return new MonthValue(a, b, c);
        }
        
        protected override EntityFactories.EntityRecord CreateEmpty() {
            // Reuses this instance's data name, so the empty copy keeps it even when it differs
            // from the parameterless default.
            return new MonthValue(GetDataName());
        }
    }
}
