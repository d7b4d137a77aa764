/*
 * Maintains rows of the FIES.SECTION_DEPEND_SETTINGS section through two named processes run by
 * the process framework. The one bound to a plan period copies settings rows from a period whose
 * timestamp is not later than the current one, unless a row already carries the owner id used as
 * the lock key. Each copied row is saved by its own save process, and HandleStage reports progress
 * through a callback stored on that process. The other process refreshes rows whose dependency
 * value column is null, then adds missing prefix rows of the dependency chain for each period and
 * for the ownerless case. Both read the same ordered list of dependency paths from the period
 * cache, so column positions and prefix levels follow that order.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using DataAccess;
using PriteTra.Expression;
using VCLib.Common;
using PlanEntity = EntityFactories.EntityRecord;
using SettingsRecord = SectionDependSettings.DependencyResolver;
using DataSession = Fies.PlanPeriods.PlanContext;
using ExpressionFactory = Fies.Planning.PeriodCache;
using ProposalQuery = QueryCommand;
using EntityChange = AttributeSet;
using EntityRequest = DataQuery;
using AttributeName = Schema.FieldDescriptor;
using FieldDescription = DataObjects.FieldDefinition;
using ConditionGroup = DependencyBuilder;
using CommandParameter = BinaryExpression;
using ValueExpression = ArrayValue;
using LogicalOperator = QueryOperator;
using ComparisonOperator = OperatorKind;

namespace SectionDependencies
{
    using PathSegment = ConfigOption;
    using EntityQuery = DataRequest;

    public sealed class SectionDependencyProcess : ProcessBase
    {
        /// <summary>
        /// Shared by every instance; EnsureActualDependecyGraph guards its check-then-copy sequence
        /// with it, keyed by the owner id of the period being processed.
        /// </summary>
        private static readonly KeyedLock<Guid> Locks = new KeyedLock<Guid>();

        /// <summary>
        /// Registers the two names handled by ExecuteProcess; the second is attached to
        /// FIES.PLAN_PERIOD, which is why its process object is cast to the period session.
        /// </summary>
        public override List<ProcessDescriptor> GetProcesses()
        {
            List<ProcessDescriptor> result = base.GetProcesses();
            result.Add(new ProcessDescriptor("RecalculateSectionsDependSettings", null));
            result.Add(new ProcessDescriptor("EnsureActualDependecyGraph", "FIES.PLAN_PERIOD"));
            return result;
        }

        /// <summary>
        /// Adds a subscription to inserts of settings rows; ExecuteProcess matches only its own two
        /// names, so any other name passes through it without work.
        /// </summary>
        public override List<ProcessDescriptor> GetSubscriptions()
        {
            List<ProcessDescriptor> result = base.GetSubscriptions();
            result.Add(new ProcessDescriptor("KERNEL_INSERT", "FIES.SECTION_DEPEND_SETTINGS"));
            return result;
        }

        public override void HandleStage(ActionMode curState, Process currentProcess, ProcessOutput leftProcessOutput)
        {
            // On completion, the progress Action that EnsureActualDependecyGraph stored under this
            // class's type name is fetched and run; processes without one yield null and the call
            // is skipped.
            if (curState == ActionMode.ProcessingComplete)
            {
                var OnComplete = currentProcess.GetDataValue(this.GetType().Name) as Action;
                OnComplete?.Invoke();
            }

            base.HandleStage(curState, currentProcess, leftProcessOutput);
        }

        /// <summary>
        /// Turns the column name of the field behind a result description into an attribute, used
        /// as the second segment of a dependency path to address its value column.
        /// </summary>
        private static AttributeName GetValueAttribute(ResultDescription descr)
        {
            return new AttributeName(((FieldDescription)descr.GetField()).GetColumnName());
        }

        public override void ExecuteProcess(Process currentProcess, ProcessOutput leftProcessOutput)
        {
            var name = currentProcess.Name;
            if (name == "EnsureActualDependecyGraph")
            {
                var session = (DataSession)currentProcess.Object;
                session.AddChange(new EntityChange(DataSession.TimestampColumn));
                session.SetSilent(false);

                // Paired with Exit in the finally block, so the key is released on the early
                // return and on exceptions.
                Locks.Enter(session.GetOwner().GetId());
                try
                {
                    // Counts settings rows whose owner equals the lock key; a positive count ends
                    // the method, and a non-int or zero result goes on to copying.
                    var rqs = new EntityQuery("FIES.SECTION_DEPEND_SETTINGS",
                        new CommandParameter(SettingsRecord.OwnerField, new ValueExpression(session.GetOwner().GetId())))
                    {
                        Top = 1,
                        IsolationLevel = IsolationLevel.ReadUncommitted,
                        Fields = new CountExpression(),
                    };

                    var rc = rqs.Execute();
                    if (rc.Count > 0 && rc.GetValue(0, 0) is int appearanceCount && appearanceCount > 0)
                    {
                        return;
                    }

                    // Selects the source period: one that owns at least one settings row, linked
                    // to the outer period key through OwnerQueryLevel 1, and whose timestamp is
                    // not later than the current one.
                    var periodFilter = new ConditionGroup();
                    periodFilter.Add(new ProposalQuery("FIES.SECTION_DEPEND_SETTINGS",
                        new CommandParameter(SettingsRecord.OwnerField, new Path(DataSession.KeyColumn) { OwnerQueryLevel = 1 })));
                    periodFilter.Add(new CommandParameter(DataSession.TimestampColumn,
                        new ValueExpression(session.GetCurrent().GetTimestamp()), ComparisonOperator.LessOrEqual));

                    var periodQuery = new EntityQuery("FIES.PLAN_PERIOD", periodFilter)
                    {
                        Top = 1,
                        IsolationLevel = IsolationLevel.ReadUncommitted,
                        Fields = DataSession.KeyColumn,
                    };
                    // Top 1 keeps only the first period under this timestamp sort.
                    periodQuery.AddSort(DataSession.TimestampColumn, true);

                    var periods = periodQuery.Execute();
                    // With no matching period, the owner filter below compares against a null
                    // value instead of a period key.
                    var periodId = new ValueExpression(null);
                    if (periods.Count > 0 && periods.GetValue(0, 0) is Guid lastPeriodId)
                    {
                        periodId = new ValueExpression(lastPeriodId);
                    }

                    var description = PlanEntity.GetSectionByName("FIES.SECTION_DEPEND_SETTINGS");
                    var settingsQuery = new EntityQuery("FIES.SECTION_DEPEND_SETTINGS",
                        new CommandParameter(SettingsRecord.OwnerField, periodId))
                    {
                        IsolationLevel = IsolationLevel.ReadUncommitted,
                        Fields = new CountExpression(),
                    };

                    // totalCount is the number of source rows and the divisor in both progress
                    // formulas; copying runs only when it is positive.
                    var counts = settingsQuery.Execute();
                    if (counts.Count > 0 && counts.GetValue(0, 0) is int totalCount && totalCount > 0)
                    {
                        // Each dependency path becomes three adjacent columns: the reference, its
                        // value column and its MaxLength. With paths A and B the columns are A=0,
                        // A.value=1, A.max=2, B=3, B.value=4, B.max=5. positions maps each Path to
                        // its index, and Dictionary.Add throws if two paths compare equal.
                        var depends = ExpressionFactory.GetParameterPaths("FIES.SECTION_DEPEND_SETTINGS", true, ExpressionFactory.ItemFlags.None);
                        var fields = new ExpressionList();
                        var positions = new Dictionary<Path, int>();
                        foreach (Path dpath in depends)
                        {
                            positions.Add(dpath, fields.Count);
                            fields.Add(dpath);

                            var valuePath = new Path(new PathSegment[] { dpath, GetValueAttribute(((Lexem)dpath).GetResultDescription(description)) });
                            positions.Add(valuePath, fields.Count);
                            fields.Add(valuePath);

                            var lengthPath = new Path(new PathSegment[] { dpath, PlanEntity.MaxLength });
                            positions.Add(lengthPath, fields.Count);
                            fields.Add(lengthPath);
                        }

                        // Reuses the counted query, with its owner filter unchanged, so the reader
                        // walks the same rows that were counted.
                        settingsQuery.Fields = fields;
                        int index = 0;
                        var processes = new List<Process>();

                        using (var reader = new QueryReader(settingsQuery, null))
                        using (IDataReader idr = reader.ExecuteReader(null))
                        {
                            while (idr.Read())
                            {
                                var values = new object[idr.FieldCount];
                                idr.GetValues(values);

                                // Each source row becomes a new settings record owned by the
                                // current period session.
                                var record = (SettingsRecord)DataContext.Current.Create("FIES.SECTION_DEPEND_SETTINGS", true);
                                record.SetOwner(session);

                                bool skip = false;
                                foreach (Path dpath in depends)
                                {
                                    // An empty reference leaves that dependency unset and does not
                                    // reject the row.
                                    if (values[positions[dpath]] is DBNull)
                                    {
                                        continue;
                                    }

                                    var valuePath = new Path(new PathSegment[] { dpath, GetValueAttribute(((Lexem)dpath).GetResultDescription(description)) });
                                    var lengthPath = new Path(new PathSegment[] { dpath, PlanEntity.MaxLength });
                                    // A set reference is copied only when MaxLength is an int and
                                    // the value is neither null nor DBNull, and the converter
                                    // receives both. Any other case sets skip and drops the whole
                                    // row.
                                    if (values[positions[lengthPath]] is int maxLength)
                                    {
                                        object oValueToSave = values[positions[valuePath]];
                                        if (oValueToSave != null && !(oValueToSave is DBNull))
                                        {
                                            record.SetFieldValue(dpath, record.GetValueConverter().Convert(maxLength, oValueToSave));
                                            continue;
                                        }
                                    }

                                    skip = true;
                                    break;
                                }

                                if (!skip)
                                {
                                    // Copying index gives each callback its own number; capturing
                                    // index would make every callback see its final value. Saving
                                    // fills 40 to 100 percent: recordIndex 5 with totalCount 10
                                    // gives 40 + 300 / 10 = 70.
                                    int recordIndex = index;
                                    var saveProcess = ResultFactory.CreateSaveProcess(record);
                                    saveProcess.SetDataValue(GetType().Name, new Action(() =>
                                        currentProcess.SetProcesStatus(40 + recordIndex * 60 / totalCount,
                                            string.Format("Сохранение записей {0}/{1}", recordIndex, totalCount))));
                                    processes.Add(saveProcess);
                                }

                                // Generation fills 0 to 40 percent and counts skipped rows too.
                                // Index 5 of 10 gives 200 / 10 = 20; multiplying before dividing
                                // keeps small ratios from truncating to zero.
                                currentProcess.SetProcesStatus(index * 40 / totalCount, string.Format("Генерация записей {0}/{1}", index, totalCount));
                                index++;
                            }
                        }

                        // Saves are collected while reading and submitted together after the
                        // reader is closed.
                        EntityStore.ExecuteAll(processes, false);
                    }
                }
                finally
                {
                    Locks.Exit(session.GetOwner().GetId());
                }

                return;
            }

            if (name == "RecalculateSectionsDependSettings")
            {
                // The same ordered path list as above; its order defines the prefix levels built
                // later.
                var depends = ExpressionFactory.GetParameterPaths("FIES.SECTION_DEPEND_SETTINGS", true, ExpressionFactory.ItemFlags.None);
                var dependExpressionsResults = new Dictionary<Path, ResultDescription>(depends.Count);
                var description = PlanEntity.GetSectionByName("FIES.SECTION_DEPEND_SETTINGS");
                foreach (Path dpath in depends)
                {
                    var descr = ((Lexem)dpath).GetResultDescription(description);
                    dependExpressionsResults.Add(dpath, descr);
                }

                var rcrds = new EntityQuery();
                rcrds.SetEntityName("FIES.SECTION_DEPEND_SETTINGS");
                // One sub-group per dependency, joined by Or. A row matches when, for some
                // dependency, both hold: the reference condition with the flag set, and a null
                // value column. Each matched key is reloaded and passed through an update process.
                var incompleteFilter = new ConditionGroup(LogicalOperator.Or);
                foreach (Path dpath in depends)
                {
                    var dependFilter = new ConditionGroup();
                    dependFilter.Add(new CommandParameter(dpath, new ValueExpression(null), true));
                    dependFilter.Add(new CommandParameter(new Path(new PathSegment[] { dpath, GetValueAttribute(dependExpressionsResults[dpath]) }), new ValueExpression(null)));
                    incompleteFilter.Add(dependFilter);
                }

                rcrds.Fields = SettingsRecord.PrimaryKeyField;
                rcrds.Condition = incompleteFilter;

                var rslt = rcrds.Execute();
                if (rslt.Count > 0)
                {
                    EntityStore.ExecuteAll(rslt.Select(values =>
                        UpdateProcessFactory.Create(DataContext.Current.Find("FIES.SECTION_DEPEND_SETTINGS", values[0]))), false);
                }

                // The extra null element adds a pass for rows without an owner; period?.PrimaryKey
                // then yields null, and SetOwner is skipped.
                foreach (DataSession period in new EntityRequest("FIES.PLAN_PERIOD").Execute().Concat<PlanEntity>(new DataSession[1]))
                {
                    var groupFields = new ExpressionList();
                    // Builds prefix rows level by level. With paths A, B, C, level 0 groups by A
                    // and level 1 by A and B, so a row (a, b, c) calls for (a, null, null) and (a,
                    // b, null). With fewer than two paths the loop does not run.
                    for (int level = 0; level < depends.Count - 1; level++)
                    {
                        groupFields.Add(depends[level]);

                        var innerFilter = new ConditionGroup();
                        innerFilter.Add(new CommandParameter(SettingsRecord.OwnerField, new ValueExpression(period?.PrimaryKey)));
                        var outerFilter = new ConditionGroup();

                        for (int i = 0; i < depends.Count; i++)
                        {
                            PathSegment value;
                            // In the count subquery, positions up to level must equal the outer
                            // group's values and later positions must be null, so it counts rows
                            // that are exactly this prefix.
                            if (i > level)
                            {
                                value = new ValueExpression(null);
                            }
                            else
                            {
                                value = new Path(depends[i]) { OwnerQueryLevel = 1 };
                            }

                            innerFilter.Add(new CommandParameter(depends[i], value));
                            // The outer filter compares every dependency with null under the flag
                            // and is restricted to the same owner as the subquery.
                            outerFilter.Add(new CommandParameter(depends[i], new ValueExpression(null), true));
                        }

                        var existingQuery = new EntityQuery("FIES.SECTION_DEPEND_SETTINGS", innerFilter)
                        {
                            Fields = new CountExpression(),
                        };
                        outerFilter.Add(new CommandParameter(SettingsRecord.OwnerField, new ValueExpression(period?.PrimaryKey)));

                        var groupQuery = new EntityQuery("FIES.SECTION_DEPEND_SETTINGS", outerFilter);
                        // The count subquery is the last select column, after the prefix columns
                        // in path order; the loop reads the count from the end of each row and the
                        // prefix from its start.
                        var selectFields = new ExpressionList(groupFields);
                        selectFields.Add(existingQuery);
                        groupQuery.Fields = selectFields;
                        groupQuery.GroupBy = groupFields;

                        var groups = groupQuery.Execute();
                        // One callback per level creates the new records and converts their
                        // values.
                        var callback = new ExecutionCallback();
                        var newProcesses = new List<Process>();
                        foreach (object[] row in groups)
                        {
                            // A zero count means no row exists yet for this prefix.
                            if ((int)row[row.Length - 1] == 0)
                            {
                                var record = (SettingsRecord)callback.CreateObject("FIES.SECTION_DEPEND_SETTINGS", true);
                                if (period != null)
                                {
                                    record.SetOwner(period);
                                }

                                for (int j = 0; j <= level; j++)
                                {
                                    // Values are converted by the name of the path's result
                                    // description, and positions after level stay unset.
                                    record.SetFieldValue(depends[j], callback.ConvertValue(dependExpressionsResults[depends[j]].Name, row[j]));
                                }

                                newProcesses.Add(ResultFactory.CreateSaveProcess(record));
                            }
                        }

                        // New rows are saved per level and per period; an empty batch is not
                        // submitted.
                        if (newProcesses.Count > 0)
                        {
                            EntityStore.ExecuteAll(newProcesses, false);
                        }
                    }
                }

                return;
            }
        }
    }
}
