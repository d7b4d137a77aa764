using System.Data.Common;
using VCLib.Common;
using VCLib.Entities;
using VCLib.Expressions;

namespace CreateMonitoringPeriodProcesses
{
	public static class CreateMonitoringPeriodLauncher
	{
		public static void LaunchCreateMonitoringPeriod( VC.FIES.Documents.FinancialMonitoringReportingPeriodsEntity @Parameter )
		{
			CreateCreateMonitoringPeriodProcess( @Parameter ).Run();
		}
		
		/// <summary>
		/// Returns the process without running it, so the caller can set parameters first.
		/// </summary>
		public static Process CreateCreateMonitoringPeriodProcess( VC.FIES.Documents.FinancialMonitoringReportingPeriodsEntity @Parameter )
		{
			return new Process( @"CreateFinancialMonitoringPeriodProcessName", @Parameter );
		}
	}
}
