/*
 * Reacts to the saving or deleting of pay list items by queuing a process that creates a
 * monitoring period. It uses the item's year, month and medical organization, plus the period
 * grouping paths from MonitoringPeriodHolder. The holder is declared as a dependency, so
 * Initialize can obtain its context, and HandleStage reads it on each run.
 */
using System.Collections.Generic;
using System.Linq;
using FinancialMonitoringPeriods;
using PriteTra.Expression;
using VCLib.Common;
using Process = VCLib.Common.Process;
using ParameterFactory = FinancialMonitoringReporting.FinancialMonitoringReportingPeriodsEntity;
using PayListSource = Fies.Payments.PayListItemEntity;

namespace PayListItems
{
    public class PayListItemProcess : ProcessBase
    {
        /// <summary>
        /// Context of the monitoring-period holder, set in Initialize; HandleStage depends on it.
        /// </summary>
        private ProcessContext factory;

        public override void Initialize(ProcessContext factory)
        {
            base.Initialize(factory);
            this.factory = factory.GetContext(MonitoringPeriodHolder.HolderKey);
        }

        public override IList<LookupKey> GetDependencies()
        {
            var res= base.GetDependencies();
            res.Add(MonitoringPeriodHolder.HolderKey);
            return res;
        }

        public override List<ProcessDescriptor> GetSubscriptions()
        {
            var lst = base.GetSubscriptions();
            lst.Add(new ProcessDescriptor("Save", "FIES.PAY_LIST_ITEM"));
            lst.Add(new ProcessDescriptor("Delete", "FIES.PAY_LIST_ITEM"));
            return lst;
        }

        public override void HandleStage(ActionMode mode, Process process, ProcessOutput processOutput)
        {
            // Acts only once the save or delete has run; other stages are ignored.
            if (mode == ActionMode.Runned)
            {
                var note = process.Object as PayListSource;

                // Grouping paths decide which extra attributes are loaded and which parameters are
                // copied.
                var groupings = factory.GetHolder<MonitoringPeriodHolder>().PeriodGroupings();

                var loadOptions = new AttributeSet();
                loadOptions.Add(PayListSource.MedicalOrganizationColumn);
                loadOptions.Add(PayListSource.YearColumn);
                loadOptions.Add(PayListSource.MonthColumn);
                foreach (var path in groupings.OfType<Path>())
                {
                    loadOptions.AddPath(path);
                }

                // The item's attributes are loaded, and the change flag is then cleared on the
                // item.
                note.SetAttributes(loadOptions);
                note.SetChanges(false);

                var procParams = ParameterFactory.CreateRecord(true, (DataAccess.DataContext) null);
                // Year and month are read through .Value, so the item must have both set.
                procParams.SetFieldValue(ParameterFactory.YearField, note.GetYear().Value);
                procParams.SetFieldValue(ParameterFactory.MonthField, note.GetMonth().Value);
                procParams.SetFieldValue(ParameterFactory.MoField, note.GetMedicalOrganization());
                // Copies each grouping path's value from the item into the parameter record, field
                // for field.
                foreach (Path path in (ExpressionList) groupings)
                {
                    procParams.SetFieldValue(path, note.GetFieldValue(path));
                }

                process.Add(CreateMonitoringPeriodProcesses.CreateMonitoringPeriodLauncher.CreateCreateMonitoringPeriodProcess(procParams));
            }
        }
    }
}
