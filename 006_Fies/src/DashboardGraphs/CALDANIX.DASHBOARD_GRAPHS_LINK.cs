/*
 * Defines the persistent link record that joins two graph report records, one as parent and one as
 * child, with an integer Index alongside. Its accessors read members from the base record's member
 * table by string. The two report references are read through the member's Value and written
 * through SetValue, while the ID and Index accessors hand back field objects. The base class
 * creates instances through the two factory overrides.
 */
namespace DashboardGraphs
{
    /// <summary>
    /// Stored record for CALDANIX.DASHBOARD_GRAPHS_LINK. It joins a parent and a child
    /// DashboardGraphReportEntity. The strings in the accessors must match those in the *Key
    /// descriptors below.
    /// </summary>
    [System.Serializable()]
    public partial class DashboardGraphsLinkEntity : App.Records.PersistentRecord
    {
        
        /// <summary>
        /// The public constructor fixes the data name. CreateEmpty uses the protected string
        /// constructor to keep a different one.
        /// </summary>
        public DashboardGraphsLinkEntity() : 
                base("CALDANIX.DASHBOARD_GRAPHS_LINK")
        {
        }
        
        protected DashboardGraphsLinkEntity(string DataName) : 
                base(DataName)
        {
        }
        
        protected DashboardGraphsLinkEntity(DataObjects.ObjectDefinition od, DataAccess.DataContext apartment, object pkValue) : 
                base(od, apartment, pkValue)
        {
        }
        
        protected DashboardGraphsLinkEntity(System.Runtime.Serialization.SerializationInfo info, System.Runtime.Serialization.StreamingContext context) : 
                base(info, context)
        {
        }
        
        /// <summary>
        /// Called by the base class to build a typed link record for a definition, context and key
        /// value.
        /// </summary>
        protected override EntityFactories.EntityRecord CreateInstance(DataObjects.ObjectDefinition od, DataAccess.DataContext apartment, object pkValue)
        {
            return new DashboardGraphsLinkEntity(od, apartment, pkValue);
        }
        
        protected override EntityFactories.EntityRecord CreateEmpty()
        {
            // Keeps the current data name instead of falling back to
            // CALDANIX.DASHBOARD_GRAPHS_LINK.
            return new DashboardGraphsLinkEntity(this.GetDataName());
        }
        
        public KeyFields.IdField DashboardGraphsLinkId()
        {
            return ((KeyFields.IdField)(this.GetMembers()["DashboardGraphsLinkID"]));
        }
        
        public Fields.IntegerField Index()
        {
            return ((Fields.IntegerField)(this.GetMembers()["Index"]));
        }
        
        /// <summary>
        /// Returns the referenced report itself rather than a field object: the stored Value cast
        /// to the report type.
        /// </summary>
        public DashboardGraphReports.DashboardGraphReportEntity ParentDashboardGraphReport()
        {
            return ((DashboardGraphReports.DashboardGraphReportEntity)(this.GetMembers()["ParentDashboardGraphReport"].Value));
        }
        
        /// <summary>
        /// Writes through the same member string as the getter above, so the two must be renamed
        /// together.
        /// </summary>
        public void SetParentDashboardGraphReport(DashboardGraphReports.DashboardGraphReportEntity value)
        {
            this.GetMembers()["ParentDashboardGraphReport"].SetValue(value);
        }
        
        public DashboardGraphReports.DashboardGraphReportEntity ChildDashboardGraphReport()
        {
            return ((DashboardGraphReports.DashboardGraphReportEntity)(this.GetMembers()["ChildDashboardGraphReport"].Value));
        }
        
        /// <summary>
        /// Follows the same pattern as the parent setter: change the member name here, in the
        /// getter and in ChildDashboardGraphReportKey together.
        /// </summary>
        public void SetChildDashboardGraphReport(DashboardGraphReports.DashboardGraphReportEntity value)
        {
            this.GetMembers()["ChildDashboardGraphReport"].SetValue(value);
        }
        
        public static readonly Schema.FieldDescriptor DashboardGraphsLinkIdKey = new Schema.FieldDescriptor("DashboardGraphsLinkID");
        
        public static readonly Schema.FieldDescriptor IndexKey = new Schema.FieldDescriptor("Index");
        
        public static readonly Schema.FieldDescriptor ParentDashboardGraphReportKey = new Schema.FieldDescriptor("ParentDashboardGraphReport");
        
        public static readonly Schema.FieldDescriptor ChildDashboardGraphReportKey = new Schema.FieldDescriptor("ChildDashboardGraphReport");
    }
}
