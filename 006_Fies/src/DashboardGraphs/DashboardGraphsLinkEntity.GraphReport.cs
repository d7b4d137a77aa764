namespace DashboardGraphs
{
    /// <summary>The parent report of a link under the name the graph report process reads it by.</summary>
    public partial class DashboardGraphsLinkEntity
    {
        public static readonly Schema.FieldDescriptor PARENT = ParentDashboardGraphReportKey;
    }
}
