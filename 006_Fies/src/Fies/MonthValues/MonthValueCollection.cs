/*
 * Defines a persistent record for "FIES.MONTH_VALUES" whose month columns come from the data
 * definition rather than from fixed properties. OrderedMonthValues reads that definition, keeps
 * only the plain month columns in their configured order, and caches the resulting sequence in a
 * static field shared by all instances. InitializeDefaults walks that sequence and gives every
 * month field a default of 0.
 */
using System.Linq;

namespace Fies.MonthValues {
    [System.Serializable]
    public class MonthValueCollection : App.Records.PersistentRecord {
        
        public MonthValueCollection() : 
                base("FIES.MONTH_VALUES") {
        }
        
        protected MonthValueCollection(string DataName) : 
                base(DataName) {
        }
        
        protected MonthValueCollection(DataObjects.ObjectDefinition od, DataAccess.DataContext apartment, object pkValue) : 
                base(od, apartment, pkValue) {
        }
        
        protected MonthValueCollection(System.Runtime.Serialization.SerializationInfo info, System.Runtime.Serialization.StreamingContext context) : 
                base(info, context) {
        }
        
        protected override EntityFactories.EntityRecord CreateInstance(DataObjects.ObjectDefinition od, DataAccess.DataContext apartment, object pkValue) {
            return new MonthValueCollection(od, apartment, pkValue);
        }
        
        protected override EntityFactories.EntityRecord CreateEmpty() {
            return new MonthValueCollection(this.GetDataName());
        }
        
        public KeyFields.IdField MonthValuesId
        {
            get {
                return ((KeyFields.IdField)(this.GetFields()["MonthValuesID"]));
            }
        }
        
        public PlanValueSmoSet MonthValues
        {
            get {
                return ((PlanValueSmoSet)(this.GetFields()["MonthValues"]));
            }
        }
        
        public static System.Collections.Generic.IEnumerable<Schema.FieldDescriptor> OrderedMonthValues
        {
            get {
                if (orderedMonthValues == null) {
                    // Because && short-circuits, the cast to Contracts.IMonthValue is only reached
                    // for columns that are neither key nor hidden, and any such column not
                    // implementing it throws InvalidCastException. Columns with orders 3, 1 and 2
                    // come out in the order 1, 2, 3. The query is deferred, so the cache stores
                    // the query itself and re-reads the definition on each enumeration.
                    orderedMonthValues = DataSources.DataSourceProvider.GetInstance().GetDefinition("FIES.MONTH_VALUES").GetColumns().Where(column => !column.IsKey() && !column.IsHidden() && !((Contracts.IMonthValue)(column)).IsExcluded() && !column.IsComputed()).OrderBy(column => column.GetOrder()).Select(column => new Schema.FieldDescriptor(((Contracts.IMonthValue)column).GetColumnName()));
                }
                return orderedMonthValues;
            }
        }
        
        protected override void InitializeDefaults() {
            base.InitializeDefaults();
            
            foreach (var month in OrderedMonthValues){
                        // Each month field is indexed by its descriptor and defaulted to the int
                        // 0; if the filter leaves no columns, no month defaults are set.
                        base.GetFields()[month].SetDefaultValue(0);
                    }
        }
        
        public static readonly Schema.FieldDescriptor MonthValuesIdColumn = new Schema.FieldDescriptor("MonthValuesID");
        
        public static readonly Schema.FieldDescriptor MonthValuesColumn = new Schema.FieldDescriptor("MonthValues");
        
        /// <summary>
        /// Stays null until OrderedMonthValues is first read, then holds the query for every
        /// instance.
        /// </summary>
        private static System.Collections.Generic.IEnumerable<Schema.FieldDescriptor> orderedMonthValues = null;
    }
}
