/*
 * Builds, without running, a status-change Process for a reporting period, passing the entity as
 * its main parameter (null when omitted) and the requested status code as a named parameter.
 */
using System.Data.Common;
using VCLib.Common;

namespace MonitoringPeriodStatusProcesses
{
	public static class MonitoringPeriodStatusProcessFactory
	{
		public static Process CreateStatusChangeProcess( int @MonitoringStatusParameter, FinancialMonitoringReporting.FinancialMonitoringReportingPeriodsEntity @DocumentParameter = null )
		{
			Process pClosePeriodProcess;
			pClosePeriodProcess = new Process( @"ChangeMonitoringPeriodStatusesProcessName", @DocumentParameter );
			pClosePeriodProcess.SetParameterValue( @"MonitoringStatusParameterName", @MonitoringStatusParameter );
			return pClosePeriodProcess;
		}
	}
}
