using VCLib.Caches;
using System.Collections.Generic;
using VCLib.Caches.Interfaces;
using VCLib.Exceptions;
using VCLib.Common;
using VCLib.Common.Logging;
using System.Collections.Concurrent;
using System.Linq;
using PriteTra.Expression;
using VCLib.Entities;
using PeriodKeys;
using PayListing;

namespace FinancialMonitoringPeriods
{
    internal class MonitoringPeriodHolder : ProcessHolderBase
    {
        /// <summary>
        /// Closing settings grouped by PeriodKey; built in StoreState, attached in RestoreState and
        /// cleared to null in ResetState, so GetPeriodGroups fails while it is unset.
        /// </summary>
        private ConcurrentDictionary<PeriodKey, List<MonitoringPeriod>> _periodCloseSettings;

        // Матрица разрешений для перехода:
        //     в to
        // из   0 1 2
        // fr 0  - 1 1
        //    1  1 - 1
        //    2  1 0 -
        private static readonly bool[][] MatrixCanGoTo = new bool[][]
        {
            new bool[] { false, true,  true },
            new bool[] { true,  false, true },
            new bool[] { true,  false, false }
        };

        private static readonly object _dataServiceLocker = new object();

        public static readonly IFieldDefinition HolderKey = new IFieldDefinition("FIES", "MonitoringPeriodHolder");

        public MonitoringPeriodHolder()
        {
            base.Initialize("Холдер отчётных периодов финансового мониторинга");
        }

        /// <summary>
        /// Команды холдера
        /// </summary>
        public override List<ProcessDescriptor> GetProcesses()
        {
            List<ProcessDescriptor> list = base.GetProcesses();
            list.Add(new ProcessDescriptor("CreateFinancialMonitoringPeriodProcessName", "FIES.FINANCIAL_MONITORING_REPORTING_PERIODS"));
            list.Add(new ProcessDescriptor("EditFinancialMonitoringPeriodProcessName", "FIES.FINANCIAL_MONITORING_REPORTING_PERIODS"));
            return list;
        }

        protected override void StoreState(Dictionary<string, object> references)
        {
            EntityRequest request = new EntityRequest("FIES.MONITORING_PERIOD_CLOSE_SETTING",
                ExpressionBuilder.Equal(MonitoringPeriod.IsClosed, new ValueExpression(true)));
            EntityChange columns = new EntityChange();
            columns.AddPath(new Path(new PathSegment[] { MonitoringPeriod.ReportingPeriod, ReportingPeriodAttributes.Code }));
            columns.AddColumn(MonitoringPeriod.FinancialMonitoringKind);
            columns.AddColumn(MonitoringPeriod.FinancialMonitoringRiskCategory);
            columns.AddColumn(MonitoringPeriod.SchedulingCode);
            columns.AddColumn(MonitoringPeriod.BRKBinding);
            columns.AddColumn(MonitoringPeriod.InstitutionType);
            columns.AddColumn(MonitoringPeriod.CreditOrganizationType);
            columns.AddColumn(MonitoringPeriod.NonCreditOrganizationType);
            request.SetColumns(columns);
            // Only settings with IsClosed equal to true are loaded; rows with the same PeriodKey
            // end up in one list.
            var periodCloseSettings = new ConcurrentDictionary<PeriodKey, List<MonitoringPeriod>>(request
                .GetObjects()
                .OfType<MonitoringPeriod>()
                .GroupBy(x => new PeriodKey(x))
                .ToDictionary(g => g.Key, g => g.ToList()));
            references["_periodCloseSettings"] = periodCloseSettings;
        }

        protected override void RestoreState(Dictionary<string, object> references)
        {
            _periodCloseSettings = (ConcurrentDictionary<PeriodKey, List<MonitoringPeriod>>)references["_periodCloseSettings"];
        }

        protected override void ResetState()
        {
            base.ResetState();
            _periodCloseSettings = null;
        }

        /// <summary>
        /// Метод, вызывающийся при формировании вывода
        /// </summary>
        public override void PrepareProcess(Process process, ProcessOutput output)
        {
            string pName = process.Name;
            if (pName == "CreateFinancialMonitoringPeriodProcessName" 
                || pName == "EditFinancialMonitoringPeriodProcessName")
            {
                // Both operations lock rows with a select for update, which needs an open
                // transaction.
                process.NeedTransaction = true;
            }
        }

        /// <summary>
        /// Метод, вызывающийся после формирования вывода
        /// </summary>
        public override void HandleProcess(Process process, ProcessOutput output)
        {
            string pName = process.Name;
            if (pName == "CreateFinancialMonitoringPeriodProcessName")
            {
                ParameterFactory mp = process.Object as ParameterFactory;
                // Only new objects are handled here; saves of existing objects go through the edit
                // branch.
                if (mp == null || !mp.IsNew)
                    return;
                var newCondition = new ConditionGroup(AggregateNodeType.And);
                newCondition.Add(
                    new CommandParameter(new Path(ParameterFactory.Kind),
                        new ValueExpression(mp.GetKind().GetID()), CompareOperation.Equal));
                newCondition.Add(
                    new CommandParameter(new Path(ParameterFactory.Scheduling),
                        new ValueExpression(mp.GetScheduling().GetCode()), CompareOperation.Equal));
                newCondition.Add(
                    new CommandParameter(new Path(ParameterFactory.Organization),
                        new ParameterValue(mp.GetOrganization(), (string)null), CompareOperation.Equal));

                foreach (Path path in (ExpressionList)PeriodGroupings())
                {
                    // A required grouping attribute must match exactly; an optional one also
                    // matches stored rows where it is null, so a period saved without that
                    // attribute still counts as the same period.
                    if (((AttributeSetting)PlanEntity.GetAttributeSetting("FIES.FINANCIAL_MONITORING_REPORTING_PERIODS", path)).IsRequired())
                    {
                        newCondition.Add(
                            new CommandParameter(path,
                                new ValueExpression(mp.GetAttributeInternal(path)), CompareOperation.Equal));
                    }
                    else
                    {
                        var orCondition = new ConditionGroup(AggregateNodeType.Or);
                        orCondition.Add(
                            new CommandParameter(path,
                                new ValueExpression(mp.GetAttributeInternal(path)), CompareOperation.Equal));
                        orCondition.Add(
                            new CommandParameter(path,
                                new ValueExpression((ValueExpression)null), CompareOperation.Equal));
                        newCondition.Add(orCondition);
                    }
                }

                Query selectForUpdate = new Query("FIES.FINANCIAL_MONITORING_REPORTING_PERIODS", newCondition);
                // One row is enough to decide: the period either exists with its status or does
                // not exist.
                selectForUpdate.Limit = 1;
                selectForUpdate.ForUpdateAttribute = ParameterFactory.PeriodStatus;
                object lockSearch = _dataServiceLocker;
                // The static lock serialises the locking search and the following run across all
                // instances in this process, so two saves of the same period cannot both see it
                // unlocked; ForUpdateAttribute additionally locks the row inside the transaction
                // opened in PrepareProcess.
                lock (lockSearch)
                {
                    SearchResult forLock = selectForUpdate.Search();
                    if (forLock.Count > 0)
                    {
                        object periodWay = forLock.GetValue(0, 0);
                        // A status of 0 means the stored period has no status yet and may still be
                        // saved; any other int blocks the save, so an existing period in any
                        // status cannot be overwritten through the create operation.
                        if (periodWay is int && (int)periodWay != 0) // уже есть период
                        {
                            EnumAttributeSetting setting = (EnumAttributeSetting)PlanEntity.GetAttributeSetting("FIES.FINANCIAL_MONITORING_REPORTING_PERIODS",
                                new Path(ParameterFactory.PeriodStatus));
                            string monitoringPeriodStatus = setting.GetValueName((int)periodWay);
                            throw new ClientInformationException("Редактирование отчётного периода в статусе " + monitoringPeriodStatus + " запрещено.",
                                "Сохранение записи о доходах/расходах", ClientInformationCode.WrongInformation);
                        }
                    }
                    else
                    {
                        // The run happens only when no matching period was found.
                        if (process.Name == "Delete")
                            return;
                        ResultFactory.Create(mp).Run();
                    }
                }
            }
            else if (pName == "EditFinancialMonitoringPeriodProcessName")
            {
                ParameterFactory mp = process.Object as ParameterFactory;
                // New objects and objects whose parameters may not be edited are left unchanged
                // without an error.
                if (mp == null || mp.IsNew || !mp.CanEditParameters())
                    return;
                CommandParameter newCondition = ExpressionBuilder.Equal(ParameterFactory.Id,
                    new ValueExpression(mp.GetIdentity().GetValue()));
                Query selectForUpdate = new Query("FIES.FINANCIAL_MONITORING_REPORTING_PERIODS", newCondition);
                selectForUpdate.Limit = 1;
                selectForUpdate.ForUpdateAttribute = ParameterFactory.PeriodStatus;
                object lockSearch = _dataServiceLocker;
                lock (lockSearch)
                {
                    SearchResult forLock = selectForUpdate.Search();
                    if (forLock.Count == 0)
                        return;
                    // The cast assumes the locked column holds a non-null int in the range 0..2;
                    // any other value fails here or on the matrix index below.
                    int newPeriodStatus = (int)forLock.GetValue(0, 0);
                    // Rows of the matrix are the stored status and columns the requested one, so
                    // the stored value read under the row lock comes first. With stored 2 and
                    // requested 1 the cell is false and the change is only logged and skipped,
                    // without an exception.
                    if (mp.GetPeriodStatus().IsClosed() && MatrixCanGoTo[newPeriodStatus][mp.GetPeriodStatus().GetID()] == false)
                    {
                        Logger.Error(string.Format("Запрещён перевод {0} из статуса {1} в {2}, изменение объекта игнорируется",
                            mp.GetCreationAISName(), newPeriodStatus, mp.GetPeriodStatus().GetID()), "MonitoringPeriodHolder", LogLevel.Normal);
                        return;
                    }
                    // Status 2 is handled by balance validation alone, and the bank process is not
                    // run for it.
                    if (mp.GetPeriodStatus().GetID() == 2)
                    {
                        ValidationHelper.ValidateObjectBalance(mp);
                        return;
                    }
                    BankProcessFactory.Create(mp).Run();
                }
            }
        }

        public IEnumerable<PayListBuilder> GetPeriodGroups()
        {
            return _periodCloseSettings.Select(x => new PayListBuilder(x.Key, x.Value, PeriodGroupings()));
        }

        /// <summary>
        /// Атрибуты группировки
        /// </summary>
        public PathCollection PeriodGroupings()
        {
            // With the attribute absent the empty list "()" is parsed, so no grouping conditions
            // are added and only kind, scheduling and organization are matched.
            return PeriodGroupingAttributes.Parse(base.GetAttribute("PeriodGroupingAttributes") ?? "()");
        }
    }
}
