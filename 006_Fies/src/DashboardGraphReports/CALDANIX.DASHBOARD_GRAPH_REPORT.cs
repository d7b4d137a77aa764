/*
 * Defines the persistent record for a dashboard graph report. Typed accessors fetch each stored
 * member from the base record's member table by string. The base class builds instances through
 * the two factory overrides, sets starting values through InitializeDefaults and checks them
 * through Validate. Validate depends on those defaults: a new record starts with GraphType 0, so
 * it must receive GraphDataName and ValueLexem text before it passes.
 */
namespace DashboardGraphReports
{
    /// <summary>
    /// Stored record for CALDANIX.DASHBOARD_GRAPH_REPORT. The three collection accessors read
    /// members whose names differ from the method names; for example, Links reads
    /// "DashboardGraphReportLinks". The *Key descriptors below hold the same strings, so the two
    /// must be changed together.
    /// </summary>
    [System.Serializable()]
    public partial class DashboardGraphReportEntity : App.Records.PersistentRecord
    {
        
        /// <summary>
        /// Binds a new record to its fixed data name. CreateEmpty uses the protected string
        /// constructor below instead, so it can carry over a different name.
        /// </summary>
        public DashboardGraphReportEntity() : 
                base("CALDANIX.DASHBOARD_GRAPH_REPORT")
        {
        }
        
        protected DashboardGraphReportEntity(string DataName) : 
                base(DataName)
        {
        }
        
        protected DashboardGraphReportEntity(DataObjects.ObjectDefinition od, DataAccess.DataContext apartment, object pkValue) : 
                base(od, apartment, pkValue)
        {
        }
        
        protected DashboardGraphReportEntity(System.Runtime.Serialization.SerializationInfo info, System.Runtime.Serialization.StreamingContext context) : 
                base(info, context)
        {
        }
        
        /// <summary>
        /// The base class calls this factory hook to build a record of this exact type for a given
        /// definition, context and key value, so loaded records keep the typed accessors.
        /// </summary>
        protected override EntityFactories.EntityRecord CreateInstance(DataObjects.ObjectDefinition od, DataAccess.DataContext apartment, object pkValue)
        {
            return new DashboardGraphReportEntity(od, apartment, pkValue);
        }
        
        protected override EntityFactories.EntityRecord CreateEmpty()
        {
            return new DashboardGraphReportEntity(this.GetDataName());
        }
        
        /// <summary>
        /// Each accessor returns the field object itself rather than its value. Callers read or
        /// change the value through it, as Validate does with GetText and InitializeDefaults does
        /// with SetDefaultValue.
        /// </summary>
        public KeyFields.IdField DashboardGraphReportId()
        {
            return ((KeyFields.IdField)(this.GetMembers()["DashboardGraphReportID"]));
        }
        
        public TextFields.FolderRef Name()
        {
            return ((TextFields.FolderRef)(this.GetMembers()["Name"]));
        }
        
        public TextFields.FolderRef ValueLexem()
        {
            return ((TextFields.FolderRef)(this.GetMembers()["ValueLexem"]));
        }
        
        public TextFields.FolderRef GraphDataName()
        {
            return ((TextFields.FolderRef)(this.GetMembers()["GraphDataName"]));
        }
        
        public FlagValue ShowInList()
        {
            return ((FlagValue)(this.GetMembers()["ShowInList"]));
        }
        
        public Fields.IntegerField Index()
        {
            return ((Fields.IntegerField)(this.GetMembers()["Index"]));
        }
        
        public EnumFields.StatusField GraphType()
        {
            return ((EnumFields.StatusField)(this.GetMembers()["GraphType"]));
        }
        
        public PlanValueSmoSet UsersGroupLinks()
        {
            return ((PlanValueSmoSet)(this.GetMembers()["DashboardGraphReportUsersGroupLinks"]));
        }
        
        public PlanValueSmoSet TableColumns()
        {
            return ((PlanValueSmoSet)(this.GetMembers()["DashboardGraphTableColumns"]));
        }
        
        public PlanValueSmoSet Links()
        {
            return ((PlanValueSmoSet)(this.GetMembers()["DashboardGraphReportLinks"]));
        }
        
        /// <summary>
        /// Base defaults are applied first, then these three. GraphType 0 is not 100, so a record
        /// left at its defaults is held to the GraphDataName and ValueLexem checks in Validate.
        /// </summary>
        protected override void InitializeDefaults()
        {
            base.InitializeDefaults();
            this.GraphType().SetDefaultValue(0);
            this.ShowInList().SetDefaultValue(false);
            this.Index().SetDefaultValue(0);
        }
        
        /// <summary>
        /// Errors gathered by the base check are kept, and more are added to the same set, so
        /// several problems can be reported at once.
        /// </summary>
        protected override RuleSet Validate(RoleContext collection)
        {
            RuleSet result = base.Validate(collection);
            // Only GraphType 100 skips both text checks. Example: GraphType 0 with an empty
            // GraphDataName and a filled ValueLexem yields one error, keyed to GraphDataNameKey.
            // IsNullOrEmpty lets text made only of spaces through.
            if ((this.GraphType().AsInt() != 100))
            {
                if (string.IsNullOrEmpty(this.GraphDataName().GetText()))
                {
                    result.AddError(this, DashboardGraphReportEntity.GraphDataNameKey, "Не указано наименование данных");
                }
                if (string.IsNullOrEmpty(this.ValueLexem().GetText()))
                {
                    result.AddError(this, DashboardGraphReportEntity.ValueLexemKey, "Не указана лексема данных");
                }
            }
            return result;
        }
        
        public static readonly Schema.FieldDescriptor DashboardGraphReportIdKey = new Schema.FieldDescriptor("DashboardGraphReportID");
        
        public static readonly Schema.FieldDescriptor NameKey = new Schema.FieldDescriptor("Name");
        
        public static readonly Schema.FieldDescriptor ValueLexemKey = new Schema.FieldDescriptor("ValueLexem");
        
        public static readonly Schema.FieldDescriptor GraphDataNameKey = new Schema.FieldDescriptor("GraphDataName");
        
        public static readonly Schema.FieldDescriptor ShowInListKey = new Schema.FieldDescriptor("ShowInList");
        
        public static readonly Schema.FieldDescriptor IndexKey = new Schema.FieldDescriptor("Index");
        
        public static readonly Schema.FieldDescriptor GraphTypeKey = new Schema.FieldDescriptor("GraphType");
        
        public static readonly Schema.FieldDescriptor UsersGroupLinksKey = new Schema.FieldDescriptor("DashboardGraphReportUsersGroupLinks");
        
        public static readonly Schema.FieldDescriptor TableColumnsKey = new Schema.FieldDescriptor("DashboardGraphTableColumns");
        
        public static readonly Schema.FieldDescriptor LinksKey = new Schema.FieldDescriptor("DashboardGraphReportLinks");
    }
}
