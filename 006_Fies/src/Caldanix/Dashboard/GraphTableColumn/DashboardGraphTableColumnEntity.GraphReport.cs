using Schema;

namespace Caldanix.Dashboard.GraphTableColumn{
/// <summary>
/// The columns of a graph table column under the names the graph report process reads them by.
/// </summary>
public partial class DashboardGraphTableColumnEntity {

    public static readonly FieldDescriptor TITLE=NameColumn;

    public static readonly FieldDescriptor COLUMN_ORDER=PositionIndexColumn;
}
}
