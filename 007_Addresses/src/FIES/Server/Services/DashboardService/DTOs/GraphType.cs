
/*
 * Dashboard graph kinds: pie, bar, table, or a group of reports.
 */
namespace FIES.Server.Services.DashboardService.DTOs
{
	public enum GraphType
	{
		Pie,

		Bar,

		Table,

		GroupOfReports,
	}
}
