/*
 * Registers three request-level processes on plan requests and routes each to its handler. One
 * handler creates per-SMO status rows and links from the request's plan values, one updates chosen
 * status rows, and one compares planned SMO amounts for the current period with recorded fact
 * totals. The create and send handlers run only after ValidateSmoCount has loaded the request tree
 * and confirmed that the SMO splits add up to each plan value; otherwise a warning box is placed
 * in the output. Writes are not done directly: they are queued as "Save" processes on the
 * process's transaction. The comparison builds composite keys in memory, lays them over stored
 * rows from a query, then groups fact items by the same key layout and reports each group whose
 * fact exceeds plan.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using System.Threading;
using PriteTra.Expression;
using VCLib.Common;
using EntityFactories;
using PlanEntity = EntityFactories.EntityRecord;
using PlanItem = PlanRequests.PlanRequestEntity;
using AttributeName = Schema.FieldDescriptor;
using RowKey = CompositeKeys.CompositeKey;
using ConditionGroup = DependencyBuilder;
using SelectQuery = DataRequest;

namespace App.PlanValueSmo
{
    using PathSegment = ConfigOption;
    public sealed class PlanValueSmoProcessHandler : ProcessBase
    {
        /// <summary>
        /// Adds three process names to the base list, each bound to the plan request entity.
        /// ExecuteProcess dispatches on the same strings, so a name changed here must also be
        /// changed there.
        /// </summary>
        public override List<ProcessDescriptor> GetProcesses()
        {
            var list = base.GetProcesses();

            list.Add(new ProcessDescriptor("PlanValueSmoNegotiationCreateProcess", "FIES.PLAN_REQUEST"));
            list.Add(new ProcessDescriptor("PlanValueSmoNegotiationSendProcess", "FIES.PLAN_REQUEST"));
            list.Add(new ProcessDescriptor("ValidateSmoValuesInRequest", "FIES.PLAN_REQUEST"));
            return list;
        }

        public override void ExecuteProcess(VCLib.Common.Process proc, ProcessOutput outp)
        {
            // A name that matches no case is ignored and leaves the output untouched.
            switch (proc.Name)
            {
                case "ValidateSmoValuesInRequest":
                    ValidateSmoValues(proc, outp);
                    break;
                case "PlanValueSmoNegotiationCreateProcess":
                    // ValidateSmoCount both gates the handler and, on a sum mismatch, writes the
                    // warning into outp. It also returns false, with no message, when the request
                    // or the SMO parameter is missing.
                    if (ValidateSmoCount(proc, outp))
                        PlanValueSmoNegotiationCreateProcess(proc, outp);
                    break;
                case "PlanValueSmoNegotiationSendProcess":
                    if (ValidateSmoCount(proc, outp))
                        PlanValueSmoNegotiationSendProcess(proc, outp);
                    break;

            }
        }

        /// <summary>
        /// Reduces a value to something comparable with raw query columns. A DataField is unwrapped
        /// to its Value, an entity becomes its primary key, and anything else, null included, is
        /// returned unchanged.
        /// </summary>
        private static object IdOf(object o)
        {
            if (o is global::Fields.DataField refbook)
                o = refbook.Value;
            if (o is PlanEntity entity)
                return entity.PrimaryKey;
            return o;
        }

        private static void PlanValueSmoNegotiationCreateProcess(VCLib.Common.Process proc, ProcessOutput outp)
        {
            proc.DisableMoving = true;
            proc.DisableSorting = true;

            // Nothing is saved here; each change is added to this transaction process as a "Save"
            // process.
            var transaction = proc.GetTransactionProcess(true);
            var thisObject = (PlanItem)proc.Object;
            var smolists = (List<EntityRecord>)proc.GetParameterValue("SmoListParameter");
            foreach (EntityRecord smo in smolists)
            {
                // An SMO that already has a status row on the request is skipped entirely. Running
                // the process again with the same list therefore adds nothing for that SMO; only
                // newly chosen SMOs get a status row and plan item links.
                if (thisObject.SmoPlanRequestStatuses().FindByKey(smo, new Path(SmoPlanRequestStatusEntity.SmoColumn)) == null)
                {
                    var planSmo = (SmoPlanRequestStatusEntity)thisObject.SmoPlanRequestStatuses().AddNew();
                    planSmo.Smo = (InsurerRegistry.InsuranceOrgRef)smo;
                    transaction.Add(new VCLib.Common.Process("Save", planSmo));

                    // For the new status row, walks every plan item and every SMO split on it.
                    // Each split belonging to this SMO is attached under a per-plan-item link,
                    // which is created on first need and reused for further splits of the same
                    // plan item.
                    foreach (FiesPlanItems.PathSegments planValue in thisObject.GetPlanItems())
                    {
                        foreach (global::PlanValueSmos.PlanValueSmo item in planValue.PlanValueSmos)
                        {
                            if (PlanEntity.AreEqual(smo, item.GetSmo()))
                            {
                                var planItemSmo = (PlanItemSmoModel.PlanItemSmoEntity)planSmo.PlanItemSmos.FindByKey(planValue, new Path(PlanItemSmoModel.PlanItemSmoEntity.PlanItemField));
                                if (planItemSmo == null)
                                {
                                    // The link is created through the status row's context and
                                    // then added to that status row's PlanItemSmos collection.
                                    planItemSmo = (PlanItemSmoModel.PlanItemSmoEntity)planSmo.GetContext().Create("FIES.PLAN_ITEM_SMO", true);
                                    planItemSmo.SetPlanItem(planValue);

                                    planSmo.PlanItemSmos.Add(planItemSmo);
                                    transaction.Add(new VCLib.Common.Process("Save", planItemSmo));

                                }
                                planItemSmo.GetPlanValueSmos().Add(item);
                                transaction.Add(new VCLib.Common.Process("Save", item));

                            }
                        }
                    }

                }
            }
        }
        /// <summary>
        /// Each status row passed in the parameter gets Status set to 1 and is queued for saving.
        /// Here the parameter is a PlanValueSmoSet rather than the list used by creation, and an
        /// empty set queues nothing.
        /// </summary>
        private static void PlanValueSmoNegotiationSendProcess(VCLib.Common.Process proc, ProcessOutput outp)
        {
            proc.DisableMoving = true;
            proc.DisableSorting = true;
            var transaction = proc.GetTransactionProcess(true);

            var smolists = (PlanValueSmoSet)proc.GetParameterValue("SmoListParameter");
            foreach (SmoPlanRequestStatusEntity smo in smolists)
            {
                smo.Status.SetValue(1);
                transaction.Add(new VCLib.Common.Process("Save", smo));
            }
        }

        /// <summary>
        /// Accepts the SMO parameter in either form used by the two callers. It returns false, with
        /// no message, if the object is not a plan request or the parameter is neither type.
        /// </summary>
        private static bool ValidateSmoCount(VCLib.Common.Process proc, ProcessOutput outp)
        {
            var months = global::Fies.MonthValues.MonthValueCollection.OrderedMonthValues;
            var thisObject = proc.Object as PlanItem;

            var smo = proc.GetParameterValue("SmoListParameter") as List<EntityRecord>;

            var smo2 = proc.GetParameterValue("SmoListParameter") as PlanValueSmoSet;

            if (thisObject != null && (smo != null || smo2 != null))
            {
                // Replaces the load tree with a fresh set so that only these paths are loaded: the
                // SMO of each status row, the SMO of each split, and the month columns of plan
                // values and of their SMO splits.
                thisObject.SetLoadTree(new AttributeSet());
                thisObject.LoadTree().AddPath(new Path(new PathSegment[] { PlanItem.SmoPlanRequestStatusesField, SmoPlanRequestStatusEntity.SmoColumn }));
                thisObject.LoadTree().AddPath(new Path(new PathSegment[] { PlanItem.PlanItemsColumn, FiesPlanItems.PathSegments.PlanValueSmosColumn, global::PlanValueSmos.PlanValueSmo.SmoColumn }));
                thisObject.LoadTree().AddPath(new Path(new PathSegment[] { PlanItem.PlanItemsColumn, FiesPlanItems.PathSegments.PlanValuesColumn, global::PlanValues.PlanValue.PlanItemMonthValuesColumn, ExpressionType.AllColumns }));
                thisObject.LoadTree().AddPath(new Path(new PathSegment[] { PlanItem.PlanItemsColumn, FiesPlanItems.PathSegments.PlanValuesColumn, global::PlanValues.PlanValue.PlanValueSmosColumn, global::PlanValueSmos.PlanValueSmo.PlanItemMonthValuesSmoColumn, ExpressionType.AllColumns }));
                AttributeSet yearValues = thisObject.LoadTree().GetSubset(new Path(new PathSegment[] { PlanItem.PlanItemsColumn, FiesPlanItems.PathSegments.PlanValuesColumn, global::PlanValues.PlanValue.PlanItemMonthValuesColumn }));
                AttributeSet itemValues = thisObject.LoadTree().GetSubset(new Path(new PathSegment[] { PlanItem.PlanItemsColumn, FiesPlanItems.PathSegments.PlanValuesColumn, global::PlanValues.PlanValue.PlanValueSmosColumn, global::PlanValueSmos.PlanValueSmo.PlanItemMonthValuesSmoColumn }));
                // Each ordered month column is added to both month subsets so that the comparison
                // below can read it after Load.
                foreach (AttributeName month in months)
                {
                    yearValues.Add(month);
                    itemValues.Add(month);
                }
                thisObject.Load(false, true);

                foreach (FiesPlanItems.PathSegments planValue in thisObject.GetPlanItems())
                {
                    foreach (global::PlanValues.PlanValue category in planValue.PlanValues)
                    {
                        // Plan values without month values are skipped, so they never block the
                        // process.
                        if (category.GetPlanItemMonthValues() != null)
                        {
                            foreach (AttributeName month in months)
                            {
                                var yearValue = (decimal)category.GetPlanItemMonthValues().GetFieldValue(month);
                                var sumVal = 0.0m;
                                // Example: a January plan value of 100 with splits of 60 and 30
                                // gives a sumVal of 90. This differs, so the warning is shown and
                                // false is returned at the first mismatch. Equality is exact in
                                // decimal, so 100.00 against 99.99 also fails.
                                foreach (global::PlanValueSmos.PlanValueSmo item in category.GetPlanValueSmos())
                                {
                                    sumVal += (decimal)item.GetPlanItemMonthValuesSmo().GetFieldValue(month);
                                }
                                if (sumVal != yearValue)
                                {
                                    // PickNameByCount chooses one of three wordings (months,
                                    // quarters or other periods). The only button offered is No.
                                    outp[proc] = new VCLib.Common.Process("GenerateMessageBoxOnClient", new MessageBoxArgs()
                                    {
                                        Title = "Создание заявок для СМО",
                                        Message = global::Fies.Planning.PeriodCache.PickNameByCount("Все суммы по месяцам должны совпадать с годовыми значениями!", "Все суммы по кварталам должны совпадать с годовыми значениями!", "Все суммы по периодам должны совпадать с годовыми значениями!"),
                                        Buttons = YesNo.No,
                                        Icon = MessageBoxIcons.Warning
                                    });
                                    return false;
                                }
                            }
                        }
                    }
                }

                return true;
            }

            return false;
        }

        /// <summary>
        /// Reads an optional "sections" expression list, an "all" flag (false when it is absent or
        /// not a bool) and a "filter" condition applied to splits. The output is set only when at
        /// least one group has a fact greater than its plan.
        /// </summary>
        private static void ValidateSmoValues(VCLib.Common.Process proc, ProcessOutput outp)
        {
            var thisObject = (PlanItem)proc.Object;
            var sections = proc.GetParameterValue("sections") as ExpressionList;
            var all = (proc.GetParameterValue("all") as bool?).GetValueOrDefault();

            var filter = proc.GetParameterValue("filter") as Lexem;
            var dict = new Dictionary<RowKey, decimal>();
            var date = DateTime.Now;
            // Picks the 1-based index of the current period. With four ordered columns the periods
            // are quarters, so May (month 5) gives (4/3)+1 = 2. Otherwise the calendar month is
            // used directly, so May gives 5.
            var i = (global::Fies.MonthValues.MonthValueCollection.OrderedMonthValues.Count() == 4) ? ((date.Month - 1) / 3) + 1 : date.Month;

            var period = global::Fies.MonthValues.MonthValueCollection.OrderedMonthValues.ToList()[i - 1];
            // This section is looked up by the current period's column name and is later used to
            // restrict fact items to that period.
            var ages = global::Fies.Planning.PeriodCache.GetSectionsByCode()[period.GetColumnName()];
            // periodAges maps an in-memory key [SMO key, parameter key, price unit ids…] to an
            // accumulated amount and a reporting key. periodAgesHS holds the reporting keys [SMO
            // key, parameter key, section values…] that occur in the request.
            var periodAges = new Dictionary<RowKey, SmoValueEntry>();
            var periodAgesHS = new HashSet<RowKey>();
            var priceUnit = new ExpressionList(global::Fies.Planning.PeriodCache.GetParameterPaths("FIES.PLAN_ITEM", false, global::Fies.Planning.PeriodCache.ItemFlags.None).ToArray());

            foreach (FiesPlanItems.PathSegments planValue in thisObject.GetPlanItems())
            {
                // Both are evaluated once per plan item and mapped through IdOf. Because Select is
                // lazy, they are re-enumerated at each AddRange below.
                var factPriceUnitIds = ((IEnumerable)priceUnit.Evaluate(planValue, null)).OfType<object>().Select(e => IdOf(e));
                var factPriceUnitSectionValues = ((IEnumerable)sections.Evaluate(planValue, null)).OfType<object>().Select(e => IdOf(e));
                foreach (global::PlanValues.PlanValue pat in planValue.PlanValues)
                {
                    // Every split of the plan item is paired with every plan value of that item.
                    // The same split amount is therefore counted once under each plan value's
                    // parameter.
                    foreach (global::PlanValueSmos.PlanValueSmo period2 in planValue.PlanValueSmos)
                    {
                        if (filter == null || (bool)filter.Evaluate(period2, null))
                        {
                            // Only the current period's column of the split is read.
                            var v = (decimal)IdOf(period2.GetPlanItemMonthValuesSmo().GetFieldValue(period));
                            RowKey k1 = new RowKey();
                            k1.SetKeys(new List<object>(priceUnit.Count + 2)
                {
                  period2.GetSmo().PrimaryKey, pat.GetPlanParameter().PrimaryKey
                });
                            k1.GetKeys().AddRange(factPriceUnitIds);
                            // The first occurrence of a key creates the entry; later splits with
                            // the same SMO, parameter and price unit ids add to Amount, so 40 and
                            // 25 give 65.
                            if (!periodAges.ContainsKey(k1))
                            {
                                RowKey k2 = new RowKey();
                                k2.SetKeys(new List<object>(sections.Count + 2)
                  {
                    period2.GetSmo().PrimaryKey,
                    pat.GetPlanParameter().PrimaryKey
                  });
                                k2.GetKeys().AddRange(factPriceUnitSectionValues);
                                periodAges[k1] = new SmoValueEntry()
                                {
                                    Amount = v,
                                    ItemKey = k2
                                };
                                if (!periodAgesHS.Contains(k2))
                                    periodAgesHS.Add(k2);
                            }
                            else
                                periodAges[k1].Amount += v;
                        }
                    }
                }
            }

            var pv = thisObject.GetPlanPeriod();
            var hb = thisObject.GetMo();
            {
                var now = DateTime.Now;
                // This subquery selects only the ids of plan items for the request's period and Mo
                // as of today. Stored splits are restricted to those plan items and, if present,
                // to the filter.
                var q = global::Fies.Planning.PeriodCache.CreatePlanItemCommand(
                                       pv,
                                       hb,
                                       new DateTime?(now.Date),
                                       null);
                q.Fields = new ExpressionList(new ConfigOption[] { ExpressionType.IdField });
                var v = new ConditionGroup();
                v.Add(new BinaryExpression(new Path(new PathSegment[] { global::PlanValueSmos.PlanValueSmo.PlanValueColumn, global::PlanValues.PlanValue.PlanItemColumn }), q, OperatorKind.In));
                if (filter != null)
                    v.Add(filter);
                var persValueFactOp = new SelectQuery();
                persValueFactOp.SetEntityName("FIES.PLAN_VALUE_SMO");
                persValueFactOp.Condition = v;
                var selectArgs = new ExpressionList();
                // Column layout: [0] current period value, [1] SMO, [2] parameter, then one column
                // per price unit path, then SMO, parameter and one column per section again. The
                // keys below slice this layout, so its order and counts must stay in step with
                // priceUnit and sections.
                selectArgs.Add(new Path(new PathSegment[] { global::PlanValueSmos.PlanValueSmo.PlanItemMonthValuesSmoColumn, period }));
                selectArgs.Add(PlanValueSmos.PlanValueSmo.SmoColumn);
                selectArgs.Add(new Path(new PathSegment[] { global::PlanValueSmos.PlanValueSmo.PlanValueColumn, global::PlanValues.PlanValue.PlanParameterColumn }));
                foreach (Path path in priceUnit)
                    selectArgs.Add(new Path(new PathSegment[] { global::PlanValueSmos.PlanValueSmo.PlanValueColumn, global::PlanValues.PlanValue.PlanItemColumn, path }));
                selectArgs.Add(PlanValueSmos.PlanValueSmo.SmoColumn);
                selectArgs.Add(new Path(new PathSegment[] { global::PlanValueSmos.PlanValueSmo.PlanValueColumn, global::PlanValues.PlanValue.PlanParameterColumn }));
                foreach (PathSegment section in sections)
                    selectArgs.Add(new Path(new PathSegment[] { global::PlanValueSmos.PlanValueSmo.PlanValueColumn, global::PlanValues.PlanValue.PlanItemColumn, section }));
                persValueFactOp.Fields = selectArgs;
                using (var planValueFactOpQuery = new QueryExecutor(persValueFactOp, null))
                {
                    IDataReader row = planValueFactOpQuery.ExecuteReader(new CancellationToken?());
                    try
                    {
                        while (row.Read())
                        {
                            var values = new object[row.FieldCount];
                            row.GetValues(values);
                            // Columns 1 to priceUnit.Count+2 follow the same layout as the
                            // in-memory key k1; with two price unit paths these are columns 1 to
                            // 4.
                            var v2 = new RowKey(values.Skip(1).Take(priceUnit.Count + 2));
                            decimal sourceValue = 0.0m;
                            SmoValueEntry sourceStat;
                            // When the request holds this row in memory, its accumulated amount
                            // replaces the stored value and the entry is marked processed.
                            // Otherwise the stored value is used, with DBNull read as 0.
                            if (!periodAges.TryGetValue(v2, out sourceStat))
                            {
                                sourceValue = values[0] is DBNull ? 0 : (decimal)values[0];
                            }
                            else
                            {
                                sourceValue = sourceStat.Amount;
                                sourceStat.IsProcessed = true;
                            }

                            // The columns from 3+priceUnit.Count onward form the reporting key, in
                            // the same layout as k2.
                            var vv = new RowKey(values.Skip(3 + priceUnit.Count));

                            // When all is false, only reporting keys that are present in the
                            // request are summed.
                            if (all || periodAgesHS.Contains(vv))
                            {
                                if (!dict.ContainsKey(vv))
                                    dict[vv] = sourceValue;
                                else
                                    dict[vv] += sourceValue;
                            }
                        }
                    }
                    finally
                    {
                        if (row != null)
                            row.Dispose();
                    }
                }
                // In-memory entries that matched no stored row are added by their reporting key.
                // This happens regardless of all, so unsaved splits still count.
                foreach (SmoValueEntry sourceStat in periodAges.Values.Where(e => !e.IsProcessed))
                {
                    if (!dict.ContainsKey(sourceStat.ItemKey))
                        dict[sourceStat.ItemKey] = sourceStat.Amount;
                    else
                        dict[sourceStat.ItemKey] += sourceStat.Amount;
                }
                if (dict.Count > 0)
                {

                    // Builds the fact grouping: SMO, parameter, then sections, with the section
                    // names and the parameter name appended for the message. The GroupBy copy is
                    // taken before the sum is inserted at position 0, so fact rows share the
                    // reporting key layout from column 1.
                    var columns = new ExpressionList(sections.ToArray());
                    columns.Insert(0, global::Fies.FactItems.FactItemEntity.PlanParameterField);
                    columns.Insert(0, global::Fies.FactItems.FactItemEntity.SmoField);
                    foreach (PathSegment section in sections)
                        columns.Add(new Path(new PathSegment[] { section, new AttributeName("Name") }));
                    columns.Add(new Path(new PathSegment[] { global::Fies.FactItems.FactItemEntity.PlanParameterField, PlanParameters.ParameterDefinition.NameKey }));
                    var list = new ExpressionList(columns.ToArray());
                    columns.Insert(0, new SumExpression(global::Fies.FactItems.FactItemEntity.ValueField));
                    var q2 = new SelectQuery();
                    q2.SetEntityName("FIES.FACT_ITEM");
                    q2.Fields = columns;
                    q2.GroupBy = list;
                    var q3 = new ConditionGroup();
                    // Fact items must match the plan period's year, the request's Mo and the
                    // current period section.
                    q3.Add(new BinaryExpression(global::Fies.FactItems.FactItemEntity.FactYearField, new ArrayValue(thisObject.GetPlanPeriod().Year.Value)));
                    q3.Add(new BinaryExpression(global::Fies.FactItems.FactItemEntity.MoField, new ItemReference(thisObject.GetMo(), null)));
                    q3.Add(new BinaryExpression(global::Fies.FactItems.FactItemEntity.PeriodSectionField, new ItemReference(ages, null)));
                    q2.Condition = q3;

                    var errors = new List<string>();
                    using (QueryExecutor query = new QueryExecutor(q2, null))
                    {
                        using (IDataReader row = query.ExecuteReader(new CancellationToken?()))
                        {
                            while (row.Read())
                            {
                                var values = new object[row.FieldCount];
                                row.GetValues(values);
                                var v2 = new RowKey(values.Skip(1).Take(sections.Count + 2));
                                decimal sum;
                                if (dict.TryGetValue(v2, out sum))
                                {
                                    decimal val = values[0] is DBNull ? 0 : (decimal)values[0];
                                    // Only a fact above plan is an error; a fact equal to or below
                                    // plan passes, and so does any group missing from dict. For
                                    // example, a fact of 120.5 against a plan of 100 gives a line
                                    // ending "факт: 120.50, план: 100.00".
                                    if (val > sum)
                                        errors.Add($"{string.Join("\t", values.Skip(3 + sections.Count))}\t{values[1]}\tфакт: {val.ToString("F2")}, \tплан: {sum.ToString("F2")}");
                                }
                            }
                        }
                    }
                    // Sorting orders the lines by the names that lead each one. The lines are then
                    // joined with newlines into the output.
                    errors.Sort();
                    if (errors.Count > 0)
                        outp[proc] = string.Join(Environment.NewLine, errors);
                }
            }
        }

        /// <summary>
        /// Accumulates the amount for one in-memory key. IsProcessed is set when a stored row
        /// matched the key, and ItemKey is the reporting key that the amount is summed under.
        /// </summary>
        private class SmoValueEntry
        {
            public decimal Amount;
            public bool IsProcessed;
            public RowKey ItemKey;
        }
    }
}
