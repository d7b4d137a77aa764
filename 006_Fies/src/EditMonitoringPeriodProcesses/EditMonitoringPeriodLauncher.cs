using System.Data.Common;
using VCLib.Common;
using VCLib.Entities;
using VCLib.Expressions;

namespace EditMonitoringPeriodProcesses
{
	public static class EditMonitoringPeriodLauncher
	{
		public static void LaunchEditMonitoringPeriod( VC.FIES.Documents.FinancialMonitoringReportingPeriodsEntity @Parameter )
		{
			CreateEditMonitoringPeriodProcess( @Parameter ).Run();
		}
		
		/// <summary>
		/// Returns the process without running it, so the caller can set parameters first.
		/// </summary>
		public static Process CreateEditMonitoringPeriodProcess( VC.FIES.Documents.FinancialMonitoringReportingPeriodsEntity @Parameter )
		{
			return new Process( @"EditFinancialMonitoringPeriodProcessName", @Parameter );
		}
	}
}
