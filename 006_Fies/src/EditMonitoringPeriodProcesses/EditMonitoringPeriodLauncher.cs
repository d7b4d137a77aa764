/*
 * Starts the edit-period workflow for a reporting-period entity; the Create method returns the
 * Process without starting it, and the Launch method creates it and runs it.
 */
using System.Data.Common;
using VCLib.Common;

namespace EditMonitoringPeriodProcesses
{
	public static class EditMonitoringPeriodLauncher
	{
		public static void LaunchEditMonitoringPeriod( FinancialMonitoringReporting.FinancialMonitoringReportingPeriodsEntity @Parameter )
		{
			CreateEditMonitoringPeriodProcess( @Parameter ).Run();
		}
		
		public static Process CreateEditMonitoringPeriodProcess( FinancialMonitoringReporting.FinancialMonitoringReportingPeriodsEntity @Parameter )
		{
			return new Process( @"EditFinancialMonitoringPeriodProcessName", @Parameter );
		}
	}
}
