namespace DashboardGraphReports
{
    /// <summary>
    /// The columns of a dashboard graph report under the names the graph report process
    /// (GraphReportProcess) reads them by: the report's name and title are its Name, its form its
    /// GraphDataName, its chart type GraphType, its query the stored ValueLexem, its users the
    /// users group links, its columns the table columns, its parent links the report links.
    /// </summary>
    public partial class DashboardGraphReportEntity
    {
        public static readonly Schema.FieldDescriptor GUID = DashboardGraphReportIdKey;

        public static readonly Schema.FieldDescriptor NAME = NameKey;

        public static readonly Schema.FieldDescriptor TITLE = NameKey;

        public static readonly Schema.FieldDescriptor DESCRIPTION = NameKey;

        public static readonly Schema.FieldDescriptor FORM_ID = GraphDataNameKey;

        public static readonly Schema.FieldDescriptor CHART_TYPE = GraphTypeKey;

        public static readonly Schema.FieldDescriptor QUERY = ValueLexemKey;

        public static readonly Schema.FieldDescriptor REPORT_USERS = UsersGroupLinksKey;

        public static readonly Schema.FieldDescriptor T_COLUMNS = TableColumnsKey;

        public static readonly Schema.FieldDescriptor PARENT_LINK = LinksKey;
    }
}
