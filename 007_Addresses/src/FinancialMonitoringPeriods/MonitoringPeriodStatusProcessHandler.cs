using System.Collections.Generic;
using VCLib.Common;
using ParameterFactory = FinancialMonitoringReporting.FinancialMonitoringReportingPeriodsEntity;
using PeriodHistory = FinancialMonitoring.FinancialMonitoringReportingPeriodsHistory;

namespace FinancialMonitoringPeriods
{
    /// <summary>
    /// Moves a reporting period to the status that MonitoringPeriodStatusProcessFactory put in the
    /// process (submit 0→1, return or reject 1→0, close 2, reopen 2→0): the edit process checks the
    /// move against the stored status, a move to 2 closes the period; each move made writes a row
    /// of the period's history.
    /// </summary>
    internal class MonitoringPeriodStatusProcessHandler : ProcessBase
    {
        public override List<ProcessDescriptor> GetProcesses()
        {
            List<ProcessDescriptor> list = base.GetProcesses();
            list.Add(new ProcessDescriptor("ChangeMonitoringPeriodStatusesProcessName", "FIES.FINANCIAL_MONITORING_REPORTING_PERIODS"));
            return list;
        }

        public override void ConfigureProcess(Process process, ProcessOutput output)
        {
            if (process.Name == "ChangeMonitoringPeriodStatusesProcessName")
                process.NeedTransaction = true;
        }

        public override void ExecuteProcess(Process process, ProcessOutput output)
        {
            var period = process.Object as ParameterFactory;
            if (process.Name != "ChangeMonitoringPeriodStatusesProcessName" || period == null || period.IsNew)
                return;
            int status = process.GetParameterValue<int>("MonitoringStatusParameterName");
            int? stored = StoredStatus(period);
            if (stored == null || stored == status)
                return;

            period.GetStatus().SetValue(status);
            EditMonitoringPeriodProcesses.EditMonitoringPeriodLauncher.LaunchEditMonitoringPeriod(period);
            // The edit only checks a move to 2: closing writes it.
            if (status == 2)
                CloseMonitoringPeriodProcesses.CloseMonitoringPeriodLauncher.LaunchCloseMonitoringPeriod(period);
            if (StoredStatus(period) != status)
                return;

            var changeset = (ChangesetFields.ChangesetField)EntityFactories.EntityRecord.Create("VCLib.CHANGESET", true);
            changeset.SetFieldValue(new Schema.FieldDescriptor("ChangeDate"), AppConfiguration.ConfigDefaults.GetSyncedTime());
            new Process("Save", changeset).Run();

            var history = PeriodHistory.Load(true, null);
            history.FinancialMonitoringReportingPeriodsID().SetValue(period.GetPeriodId().Value);
            history.HistoryId().SetValue(new DataQuery("FIES.FINANCIAL_MONITORING_REPORTING_PERIODS_HISTORY",
                new BinaryExpression(PeriodHistory.FinancialMonitoringReportingPeriodsIdColumn, new ArrayValue(period.GetPeriodId().Value))).Execute().Count + 1);
            history.Month().SetValue(period.GetMonth().Value);
            history.Year().SetValue(period.GetYear().Value);
            history.CreatedAt().SetValue(period.GetCreatedAt().Value);
            history.Comment().SetValue(period.GetComment().Value);
            history.Status().SetValue(status);
            history.SetMo(period.GetMo());
            history.SetChangeset(changeset);
            new Process("Save", history).Run();
        }

        /// <summary>The status stored for the period, read with a row lock in the running transaction; null when it is not stored.</summary>
        private static int? StoredStatus(ParameterFactory period)
        {
            var request = new DataRequest("FIES.FINANCIAL_MONITORING_REPORTING_PERIODS",
                new BinaryExpression(ParameterFactory.PeriodIdField, new ArrayValue(period.GetPeriodId().Value)));
            request.Top = 1;
            request.ForUpdateAttribute = ParameterFactory.StatusField;
            List<object[]> rows = request.Execute();
            return rows.Count == 0 ? null : rows[0][0] as int?;
        }
    }
}
