/*
 * Builds and runs the create-period workflow for a reporting-period entity; callers who must
 * adjust the Process before it starts can call the Create method and invoke Run themselves.
 */
using System.Data.Common;
using VCLib.Common;

namespace CreateMonitoringPeriodProcesses
{
	public static class CreateMonitoringPeriodLauncher
	{
		public static void LaunchCreateMonitoringPeriod( FinancialMonitoringReporting.FinancialMonitoringReportingPeriodsEntity @Parameter )
		{
			CreateCreateMonitoringPeriodProcess( @Parameter ).Run();
		}
		
		public static Process CreateCreateMonitoringPeriodProcess( FinancialMonitoringReporting.FinancialMonitoringReportingPeriodsEntity @Parameter )
		{
			return new Process( @"CreateFinancialMonitoringPeriodProcessName", @Parameter );
		}
	}
}
