/*
 * Represents a row of a database table as an entity built on MonthValueCollection. Typed accessors
 * read and write the PlanValue field through the inherited field collection by name, and
 * GetTotalValue sums the month fields. The factory overrides give the base class new instances of
 * this subclass, either bound to a definition, context and key, or empty with the same data name.
 */
namespace MonthValues {
    
    
    /// <summary>
    /// Representerer en tabel i databasen: CALDANIX.PLAN_ITEM_MONTH_VALUES
    /// </summary>
    [global::System.Serializable()]
    public class PlanItemMonthValues : global::Fies.MonthValues.MonthValueCollection {
        
        /// <summary>
        /// PlanValue
        /// </summary>
        public static readonly global::Schema.FieldDescriptor PlanValueColumn = new global::Schema.FieldDescriptor("PlanValue");
        
        public bool IsActive;
        
        public global::System.Collections.Generic.Dictionary<global::ExpressionType, decimal> MonthlyAmounts = new global::System.Collections.Generic.Dictionary<global::ExpressionType, decimal>();
        
        public global::System.Collections.Generic.Dictionary<string, bool> MonthFlags = new global::System.Collections.Generic.Dictionary<string, bool>();
        
        /// <inheritdoc/>
        public PlanItemMonthValues() : 
                base("CALDANIX.PLAN_ITEM_MONTH_VALUES") {
        }
        
        /// <inheritdoc/>
        protected PlanItemMonthValues(string DataName) : 
                base(DataName) {
        }
        
        /// <inheritdoc/>
        protected PlanItemMonthValues(global::DataObjects.ObjectDefinition od, global::DataAccess.DataContext apartment, object pkValue) : 
                base(od, apartment, pkValue) {
        }
        
        /// <inheritdoc/>
        protected PlanItemMonthValues(global::System.Runtime.Serialization.SerializationInfo info, global::System.Runtime.Serialization.StreamingContext context) : 
                base(info, context) {
        }
        
        /// <inheritdoc/>
        protected override global::EntityFactories.EntityRecord CreateInstance(global::DataObjects.ObjectDefinition a, global::DataAccess.DataContext b, object c) {
            // Returning this subclass keeps records created through this factory hook typed as
            // PlanItemMonthValues.
            return new PlanItemMonthValues(a, b, c);
        }
        
        /// <inheritdoc/>
        protected override global::EntityFactories.EntityRecord CreateEmpty() {
            // Passes this instance's data name rather than the default table name, so an empty
            // copy of a record built with the protected name constructor keeps that name.
            return new PlanItemMonthValues(this.GetDataName());
        }
        
        /// <summary>
        /// PlanValue
        /// </summary>
        public global::PlanValues.PlanValue GetPlanValue() {
            // The cast throws if the field holds a value that is not a PlanValue.
            return ((global::PlanValues.PlanValue)(this.GetFields()["PlanValue"].Value));
        }
        
        /// <summary>
        /// PlanValue
        /// </summary>
        public void SetPlanValue(global::PlanValues.PlanValue value) {
            // Writes through the field's SetValue rather than replacing the field object.
            this.GetFields()["PlanValue"].SetValue(((object)(value)));
        }
        
        /// <summary>
        /// Diverse feltsummer
        /// </summary>
        public decimal GetTotalValue() {
            decimal a;
            a = 0;

            // Walks every month descriptor in OrderedMonthValues; an empty set returns 0.
            foreach (global::Schema.FieldDescriptor exp in global::Fies.MonthValues.MonthValueCollection.OrderedMonthValues) {
                object val = this.GetFields()[exp].Value;
                // Values that are not decimal, such as null, are skipped, so month values 10, null
                // and 5 give 15.
                if (val is decimal) {
                    a = (a + ((decimal)(val)));
                }
            }
            return a;
        }
    }
}
