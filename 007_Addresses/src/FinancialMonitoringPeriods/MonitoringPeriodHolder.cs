/*
 * Manages financial monitoring reporting periods. It registers create and edit processes for the
 * reporting-periods entity and flags both as needing a transaction. When a process runs, it checks
 * the stored period row before saving the object. Each check runs under a static lock with a
 * select-for-update on the status field. A create is refused when a matching period with a nonzero
 * status already exists, and an edit must pass the status transition matrix. Separately, active
 * close settings are loaded in StoreState, returned through RestoreState and turned into pay-list
 * builders by GetPeriodGroups using the configured grouping attributes.
 */
using MonitoringPeriod = MonitoringPeriodClose.MonitoringPeriodCloseSettingEntity;
using System.Collections.Generic;
using ParameterFactory = FinancialMonitoringReporting.FinancialMonitoringReportingPeriodsEntity;
using PlanEntity = EntityFactories.EntityRecord;
using VCLib.Common;
using VCLib.Common.Logging;
using System.Collections.Concurrent;
using System.Linq;
using PriteTra.Expression;
using CALDANIX.Entities;
using PeriodKeys;
using PayListing;

namespace FinancialMonitoringPeriods
{
    internal class MonitoringPeriodHolder : ProcessHolderBase
    {
        /// <summary>
        /// Active close settings grouped by the PeriodKey built from each setting. It is null until
        /// RestoreState runs and becomes null again after ResetState.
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

        /// <summary>
        /// Static, so every holder instance shares this one lock; both the create and the edit
        /// branch hold it around their select-for-update and save.
        /// </summary>
        private static readonly object _dataServiceLocker = new object();

        public static readonly LookupKey HolderKey = new LookupKey("FIES", "MonitoringPeriodHolder");

        public MonitoringPeriodHolder()
        {
            SetPresentationText("Холдер отчётных периодов финансового мониторинга");
        }

        /// <summary>
        /// Команды холдера
        /// </summary>
        public override List<ProcessDescriptor> GetProcesses()
        {
            // Extends the base process list rather than replacing it; both added processes target
            // the reporting-periods entity.
            List<ProcessDescriptor> list = base.GetProcesses();
            list.Add(new ProcessDescriptor("CreateFinancialMonitoringPeriodProcessName", "FIES.FINANCIAL_MONITORING_REPORTING_PERIODS"));
            list.Add(new ProcessDescriptor("EditFinancialMonitoringPeriodProcessName", "FIES.FINANCIAL_MONITORING_REPORTING_PERIODS"));
            return list;
        }

        protected override void StoreState(Dictionary<string, object> references)
        {
            // Only settings whose IsActive equals true are loaded; the attribute set below limits
            // the fetched columns, including the code reached through the KosguKey path.
            DataQuery request = new DataQuery("FIES.MONITORING_PERIOD_CLOSE_SETTING",
                new BinaryExpression(MonitoringPeriod.IsActiveKey, new ArrayValue(true)));
            AttributeSet columns = new AttributeSet();
            columns.AddPath(new Path(new ConfigOption[] { MonitoringPeriod.KosguKey, KosguEntity.CodeKey }));
            columns.Add(MonitoringPeriod.ItemTypeFilterKey);
            columns.Add(MonitoringPeriod.PaymentSourceFilterKey);
            columns.Add(MonitoringPeriod.ItemTypeKey);
            columns.Add(MonitoringPeriod.PaymentSourceKey);
            columns.Add(MonitoringPeriod.PayListItemsFilterLexemeKey);
            columns.Add(MonitoringPeriod.MathOperationTypeKey);
            columns.Add(MonitoringPeriod.MedicalTermsKey);
            request.SetAttributes(columns);
            // Settings that produce equal PeriodKey values end up in one list, so a key can carry
            // several settings.
            var periodCloseSettings = new ConcurrentDictionary<PeriodKey, List<MonitoringPeriod>>(request
                .Execute()
                .OfType<MonitoringPeriod>()
                .GroupBy(x => new PeriodKey(x))
                .ToDictionary(g => g.Key, g => g.ToList()));
            // RestoreState reads this same key, so the two names must stay in step.
            references["_periodCloseSettings"] = periodCloseSettings;
        }

        protected override void RestoreState(Dictionary<string, object> references)
        {
            // The dictionary indexer throws if StoreState never stored this entry.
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
        public override void ConfigureProcess(Process process, ProcessOutput output)
        {
            string pName = process.Name;
            if (pName == "CreateFinancialMonitoringPeriodProcessName" 
                || pName == "EditFinancialMonitoringPeriodProcessName")
            {
                // Only these two period processes are flagged as needing a transaction; other
                // processes are left as configured.
                process.NeedTransaction = true;
            }
        }

        /// <summary>
        /// Метод, вызывающийся после формирования вывода
        /// </summary>
        public override void ExecuteProcess(Process process, ProcessOutput output)
        {
            string pName = process.Name;
            if (pName == "CreateFinancialMonitoringPeriodProcessName")
            {
                ParameterFactory mp = process.Object as ParameterFactory;
                // Only new objects are checked and saved here; existing objects go through the
                // edit process.
                if (mp == null || !mp.IsNew)
                    return;
                // Existing periods are matched by the new object's year, month and Mo, plus each
                // grouping attribute added below.
                var newCondition = new DependencyBuilder(QueryOperator.And);
                newCondition.Add(
                    new BinaryExpression(new Path(ParameterFactory.YearField),
                        new ArrayValue(mp.GetYear().AsInt()), OperatorKind.Equal));
                newCondition.Add(
                    new BinaryExpression(new Path(ParameterFactory.MonthField),
                        new ArrayValue(mp.GetMonth().AsInt()), OperatorKind.Equal));
                newCondition.Add(
                    new BinaryExpression(new Path(ParameterFactory.MoField),
                        new ItemReference(mp.GetMo(), (string)null), OperatorKind.Equal));

                foreach (Path path in (ExpressionList)PeriodGroupings())
                {
                    // A required grouping field must equal the new value. An optional field also
                    // matches a stored null. For example, a new period with a filled optional
                    // field still collides with an existing period whose field is empty.
                    if (((DataObjects.FieldDefinition)PlanEntity.CreateByPath("FIES.FINANCIAL_MONITORING_REPORTING_PERIODS", path)).Required)
                    {
                        newCondition.Add(
                            new BinaryExpression(path,
                                new ArrayValue(mp.GetFieldValue(path)), OperatorKind.Equal));
                    }
                    else
                    {
                        var orCondition = new DependencyBuilder(QueryOperator.Or);
                        orCondition.Add(
                            new BinaryExpression(path,
                                new ArrayValue(mp.GetFieldValue(path)), OperatorKind.Equal));
                        orCondition.Add(
                            new BinaryExpression(path,
                                new ArrayValue((ArrayValue)null), OperatorKind.Equal));
                        newCondition.Add(orCondition);
                    }
                }

                DataRequest selectForUpdate = new DataRequest("FIES.FINANCIAL_MONITORING_REPORTING_PERIODS", newCondition);
                // Only one matching row and its status matter, so a single row is fetched, with
                // the status field taken for update.
                selectForUpdate.Top = 1;
                selectForUpdate.ForUpdateAttribute = ParameterFactory.StatusField;
                object lockSearch = _dataServiceLocker;
                lock (lockSearch)
                {
                    List<object[]> forLock = selectForUpdate.Execute();
                    if (forLock.Count > 0)
                    {
                        object periodWay = forLock[0][0];
                        // A matching row whose status is a nonzero int blocks creation with an
                        // error naming the status caption. A matching row with status 0 neither
                        // throws nor saves.
                        if (periodWay is int && (int)periodWay != 0) // уже есть период
                        {
                            DataObjects.FieldDefinition setting = (DataObjects.FieldDefinition)PlanEntity.CreateByPath("FIES.FINANCIAL_MONITORING_REPORTING_PERIODS",
                                new Path(ParameterFactory.StatusField));
                            string monitoringPeriodStatus = setting.GetValueCaption((int)periodWay);
                            throw new ProcessException("Редактирование отчётного периода в статусе " + monitoringPeriodStatus + " запрещено.",
                                "Сохранение записи о доходах/расходах", ClientInformationCode.WrongInformation);
                        }
                    }
                    else
                    {
                        if (process.Name == "Delete")
                            return;
                        // Save runs only when no matching period exists, and still inside the
                        // lock, so another create cannot slip in between the check and the save.
                        new Process("Save", mp).Run();
                    }
                }
            }
            else if (pName == "EditFinancialMonitoringPeriodProcessName")
            {
                ParameterFactory mp = process.Object as ParameterFactory;
                // Edits apply only to existing objects whose parameters are editable; otherwise
                // the process does nothing.
                if (mp == null || mp.IsNew || !mp.CanEditParameters())
                    return;
                BinaryExpression newCondition = new BinaryExpression(ParameterFactory.PeriodIdField,
                    new ArrayValue(mp.GetPeriodId().Value));
                DataRequest selectForUpdate = new DataRequest("FIES.FINANCIAL_MONITORING_REPORTING_PERIODS", newCondition);
                selectForUpdate.Top = 1;
                selectForUpdate.ForUpdateAttribute = ParameterFactory.StatusField;
                object lockSearch = _dataServiceLocker;
                lock (lockSearch)
                {
                    List<object[]> forLock = selectForUpdate.Execute();
                    if (forLock.Count == 0)
                        return;
                    // Stored status of the row being edited, used as the transition source.
                    int newPeriodStatus = (int)forLock[0][0];
                    // The matrix is indexed [stored][requested]. Stored 2 with requested 1 reads
                    // MatrixCanGoTo[2][1], which is false, so the change is logged and dropped
                    // without saving. Stored 1 with requested 2 is allowed. An unchanged status
                    // skips the check, and statuses outside 0–2 throw an index exception.
                    if (mp.GetStatus().IsChanged && MatrixCanGoTo[newPeriodStatus][mp.GetStatus().AsInt()] == false)
                    {
                        AppLogger.Instance.Write(string.Format("Запрещён перевод {0} из статуса {1} в {2}, изменение объекта игнорируется",
                            mp.GetDisplayText(), newPeriodStatus, mp.GetStatus().AsInt()), "MonitoringPeriodHolder", LogLevel.Error);
                        return;
                    }
                    // A requested status of 2 is only validated for balance here; the method
                    // returns before the Save below.
                    if (mp.GetStatus().AsInt() == 2)
                    {
                        ValidationHelper.ValidateObjectBalance(mp);
                        return;
                    }
                    new Process("Save", mp).Run();
                }
            }
        }

        public IEnumerable<PayListBuilder> GetPeriodGroups()
        {
            // Enumerable.Select throws on a null source, so this fails before RestoreState or
            // after ResetState. The grouping attributes are parsed again for every key.
            return _periodCloseSettings.Select(x => new PayListBuilder(x.Key, x.Value, PeriodGroupings()));
        }

        /// <summary>
        /// Атрибуты группировки
        /// </summary>
        public ExpressionList PeriodGroupings()
        {
            // When the PeriodGroupingAttributes attribute is missing, the literal "()" is parsed
            // instead.
            return PeriodGroupingAttributes.Parse(base.GetAttribute("PeriodGroupingAttributes") ?? "()");
        }
    }
}
