/*
 * Maps FIES.SECTION_DEPEND_SETTINGS rows to a record holding an ID and a PlanPeriod value, and
 * adds static helpers that build a query filter over PlanPeriod. BuildFilterForPeriod takes a plan
 * period, wraps its ID and delegates to BuildFilter. BuildFilter combines the period match with a
 * second condition group under Or.
 */
namespace SectionDependSettings {
    using System;
    using System.Runtime.Serialization;
    
    
    [Serializable()]
    public partial class DependencyResolver : App.Records.PersistentRecord {
        
        public static readonly Schema.FieldDescriptor SectionDependSettingsIdKey = new Schema.FieldDescriptor("SectionDependSettingsID");

        public static readonly Schema.FieldDescriptor PlanPeriodKey = new Schema.FieldDescriptor("PlanPeriod");
        
        public DependencyResolver() : 
                base("FIES.SECTION_DEPEND_SETTINGS") {
        }
        
        protected DependencyResolver(string DataName) : 
                base(DataName) {
        }
        
        protected DependencyResolver(DataObjects.ObjectDefinition od, DataAccess.DataContext apartment, 
                object pkValue) : 
                base(od, apartment, pkValue) {
        }
        
        protected DependencyResolver(System.Runtime.Serialization.SerializationInfo info, System.Runtime.Serialization.StreamingContext context) : 
                base(info, context) {
        }
        
        protected override EntityFactories.EntityRecord CreateInstance(DataObjects.ObjectDefinition od, DataAccess.DataContext apartment, object pkValue) {
            return new DependencyResolver(od, apartment, pkValue);
        }
        
        protected override EntityFactories.EntityRecord CreateEmpty() {
            return new DependencyResolver(this.GetDataName());
        }

        
        public KeyFields.IdField SectionDependSettingsId() {
            return ((KeyFields.IdField)(this.GetFields()["SectionDependSettingsID"]));
        }
        
        public Fies.PlanPeriods.PlanContext PlanPeriod() {
            // Casts the field's Value rather than the field, so the setter below writes the
            // PlanContext object itself through SetValue.
            return ((Fies.PlanPeriods.PlanContext)(this.GetFields()["PlanPeriod"].Value));
        }
        
        public void PlanPeriod(Fies.PlanPeriods.PlanContext value) {
            this.GetFields()["PlanPeriod"].SetValue(value);
        }
        
        public static DependencyBuilder BuildFilterForPeriod(Fies.PlanPeriods.PlanContext planPeriod) {
            // A null planPeriod throws NullReferenceException here. Only PlanPeriodId.Value is
            // used, wrapped in an ArrayValue.
            return BuildFilter(new ArrayValue(planPeriod.PlanPeriodId.Value));
        }
        
        public static DependencyBuilder BuildFilter(ConfigOption periodValue) {
            // Top-level Or, so a row matches either the PlanPeriod comparison with periodValue or
            // the group added at the end.
            DependencyBuilder result = new DependencyBuilder(QueryOperator.Or);
            result.Add(new BinaryExpression(new global::PriteTra.Expression.Path(((ExpressionType)(DependencyResolver.PlanPeriodKey))), periodValue));
            DependencyBuilder emptyPeriodGroup = new DependencyBuilder();
            // The group compares PlanPeriod with an ArrayValue built from a null array. It also
            // holds a QueryCommand over this same data object with that comparison and a true
            // flag, and the command is enabled before it joins the group.
            emptyPeriodGroup.Add(new BinaryExpression(new global::PriteTra.Expression.Path(((ExpressionType)(DependencyResolver.PlanPeriodKey))), new ArrayValue(((ArrayValue)(null)))));
            QueryCommand command = new QueryCommand("FIES.SECTION_DEPEND_SETTINGS", new BinaryExpression(DependencyResolver.PlanPeriodKey, new ArrayValue(((ArrayValue)(null))), true));
            command.SetEnabled(true);
            emptyPeriodGroup.Add(command);
            result.Add(emptyPeriodGroup);
            return result;
        }
    }
}
