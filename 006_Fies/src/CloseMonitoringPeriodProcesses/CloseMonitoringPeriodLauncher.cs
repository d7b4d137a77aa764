using System.Data.Common;
using VCLib.Common;
using VCLib.Entities;
using VCLib.Expressions;

namespace CloseMonitoringPeriodProcesses
{
	public static class CloseMonitoringPeriodLauncher
	{
		public static void LaunchCloseMonitoringPeriod( VC.FIES.Documents.FinancialMonitoringReportingPeriodsEntity @Parameter )
		{
			// Running starts the close process for the given reporting period at once.
			CreateCloseMonitoringPeriodProcess( @Parameter ).Run();
		}
		
		/// <summary>
		/// Returns the process without running it, so the caller can set parameters first.
		/// </summary>
		public static Process CreateCloseMonitoringPeriodProcess( VC.FIES.Documents.FinancialMonitoringReportingPeriodsEntity @Parameter )
		{
			return new Process( @"CloseFinancialMonitoringPeriodProcessName", @Parameter );
		}
	}
}
