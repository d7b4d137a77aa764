namespace FIES.Client.Operations
{
    /// <summary>
    /// The operation that changes the status of a financial monitoring reporting period: the
    /// process MonitoringPeriodStatusProcessFactory.CreateStatusChangeProcess builds.
    /// </summary>
    public static class ChangeMonitoringPeriodStatusOp
    {
        public const string OperationName = "ChangeMonitoringPeriodStatusesProcessName";
    }
}
