/*
 * Starts the close-period workflow for a reporting-period entity: the Create method builds a
 * Process bound to a fixed process name, and the Launch method runs it at once.
 */
using System.Data.Common;
using VCLib.Common;

namespace CloseMonitoringPeriodProcesses
{
	public static class CloseMonitoringPeriodLauncher
	{
		public static void LaunchCloseMonitoringPeriod( FinancialMonitoringReporting.FinancialMonitoringReportingPeriodsEntity @Parameter )
		{
			CreateCloseMonitoringPeriodProcess( @Parameter ).Run();
		}
		
		public static Process CreateCloseMonitoringPeriodProcess( FinancialMonitoringReporting.FinancialMonitoringReportingPeriodsEntity @Parameter )
		{
			return new Process( @"CloseFinancialMonitoringPeriodProcessName", @Parameter );
		}
	}
}
