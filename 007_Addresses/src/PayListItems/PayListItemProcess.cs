using System.Collections.Generic;
using System.Linq;
using FinancialMonitoringPeriods;
using PriteTra.Expression;
using VCLib.Common;
using Process = VCLib.Common.Process;

namespace PayListItems
{
    public class PayListItemProcess : ProcessBase
    {
        private ProcessContext factory;

        public override void Initialize(ProcessContext factory)
        {
            base.Initialize(factory);
            this.factory = factory.Manager().GetFactory(MonitoringPeriodHolder.HolderKey);
        }

        public override IList<IFieldDefinition> GetDependencies()
        {
            var res= base.GetDependencies();
            res.Add(MonitoringPeriodHolder.HolderKey);
            return res;
        }

        public override List<ProcessDescriptor> GetProcessDefinitions()
        {
            var lst = base.GetProcessDefinitions();
            lst.Add(new ProcessDescriptor("Save", "FIES.PAY_LIST_ITEM"));
            lst.Add(new ProcessDescriptor("Delete", "FIES.PAY_LIST_ITEM"));
            return lst;
        }

        public override void HandleStage(ActionMode mode, Process process, ProcessOutput processOutput)
        {
            if (mode == ActionMode.Runned)
            {
                var note = process.Object as PayListSource;

                var groupings = factory.GetProcess<MonitoringPeriodHolder>().PeriodGroupings();

                var loadOptions = new EntityChange();
                loadOptions.Include(PayListSource.Category);
                loadOptions.Include(PayListSource.Amount);
                loadOptions.Include(PayListSource.Year);
                foreach (var path in groupings.OfType<Path>())
                {
                    loadOptions.IncludePath(path);
                }

                note.Load(loadOptions);
                note.SetChanges(false);

                var procParams = ParameterFactory.Create(true, (ExecutionCallback) null);
                procParams.SetValue(ParameterFactory.PayListItemId, note.GetId());
                procParams.SetValue(ParameterFactory.FinanceSourceId, note.FinanceSource().GetKey());
                procParams.SetValue(ParameterFactory.CompanyId, note.Company().GetValue());
                foreach (Path path in (ExpressionList) groupings)
                {
                    procParams.SetPathValue(path, note.GetPathValue(path));
                }

                process.Add(ProcessResultFactory.Create(procParams));
            }
        }
    }
}
