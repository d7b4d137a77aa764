namespace SectionDependSettings {
    
    
    /// <summary>
    /// The plan period that owns a section dependency setting (null: the settings of no period),
    /// and its key column.
    /// </summary>
    public partial class DependencyResolver {
        
        public static readonly Schema.FieldDescriptor OwnerField = PlanPeriodKey;
        
        public static readonly Schema.FieldDescriptor PrimaryKeyField = SectionDependSettingsIdKey;
        
        public void SetOwner(Fies.PlanPeriods.PlanContext owner) {
            this.PlanPeriod(owner);
        }
    }
}
