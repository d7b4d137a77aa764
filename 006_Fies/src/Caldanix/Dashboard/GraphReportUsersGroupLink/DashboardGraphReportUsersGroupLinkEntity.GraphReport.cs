using Schema;

namespace Caldanix.Dashboard.GraphReportUsersGroupLink{
/// <summary>
/// The users group of a report link under the name the graph report process reads it by: the
/// access level a user must have to see the report.
/// </summary>
public partial class DashboardGraphReportUsersGroupLinkEntity {

    public static readonly FieldDescriptor ACCESS_LEVEL=UsersGroupColumn;
}
}
