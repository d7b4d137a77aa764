/*
 * Keeps static planning caches and splits each monthly plan total among insurance organisations.
 * AllocatePlanItemValues walks every plan value's months, creates per-organisation rows where
 * missing, gives each a percentage of the remaining total taken from periodValues, then spreads
 * any leftover in whole units. The lookup getters fill dictionaries keyed by section id and name
 * on first use. The parameter-definition list is built once and kept until reset. The Clear and
 * Reset methods empty the dictionaries or null the lists that the getters read.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using CompositeKeys;
using PriteTra.Expression;
using MonthValueSmos;
using PlanValues;
using PlanValueSmos;
using FiesPlanItems;
using InsurerRegistry;
using Fies.MonthValues;
using PlanParameters;

namespace Fies.Planning
{
    public static partial class PeriodCache
    {
        public static void AllocatePlanItemValues(PathSegments segments, Dictionary<CompositeKey, decimal[]> periodValues, bool recalculate, bool force = false, Func<object, InsuranceOrgRef> getSource = null)
        {
            // Every resolve in this call passes this dictionary to SmoByOgrn, so all lookups in
            // one allocation share it.
            var found = new Dictionary<object, InsuranceOrgRef>();
            // A supplied getSource always wins. Otherwise a key component that already is an
            // InsuranceOrgRef is used as is, and anything else goes to SmoByOgrn.
            Func<object, InsuranceOrgRef> resolve = x => getSource == null ? x as InsuranceOrgRef ?? SmoByOgrn(x, found) : getSource(x);
            // The first component of each periodValues key identifies the organisation. Distinct
            // runs on the raw components, before they are resolved.
            List<InsuranceOrgRef> smos = periodValues.Keys.Select(key => key.GetKeys()[0]).Distinct().Select(resolve).ToList();
            var paths = GetParameterPaths("FIES.SMO_COEF_MONTH_VALUES", false, ItemFlags.None);
            IEnumerable<Schema.FieldDescriptor> months = MonthValueCollection.OrderedMonthValues;
            IEnumerable<CompositeKey> keys = periodValues.Keys.Where(key => !segments.Contains(key));

            foreach (PlanValue planValue in segments.PlanValues)
            {
                // Both bits must be set: flags 3 gives true, while flags 1 or 2 alone gives false.
                bool clearNew = (planValue.GetPlanParameter().GetOptions().GetFlags() & 1) != 0 && (planValue.GetPlanParameter().GetOptions().GetFlags() & 2) != 0;
                // Existing organisation rows are left untouched unless there are none or
                // recalculate is set.
                if (planValue.GetPlanValueSmos().Count <= 0 || recalculate)
                {
                    // These are rows for organisations that no longer appear in periodValues.
                    List<PlanValueSmo> orphans = planValue.GetPlanValueSmos().OfType<PlanValueSmo>().Where(x => !smos.Contains(x.GetSmo())).ToList();
                    int monthIndex = 0;
                    foreach (Schema.FieldDescriptor month in months)
                    {
                        // Months before the current period are skipped unless force is set.
                        if (force || !IsPeriodBeforeCurrent(planValue, month.GetColumnName()))
                        {
                            foreach (PlanValueSmo orphan in orphans)
                            {
                                // Orphans get zero for every processed month and are flagged
                                // synced.
                                orphan.GetPlanItemMonthValuesSmo().SetFieldValue(month, 0);
                                orphan.IsSynced = true;
                            }

                            List<Tuple<PlanValueSmo, decimal>> distribution = new List<Tuple<PlanValueSmo, decimal>>();
                            if (planValue.GetPlanItemMonthValues() != null)
                            {
                                // If the month total is not a decimal, remaining is null. Rows are
                                // still created below, but nothing is allocated.
                                decimal? remaining = planValue.GetPlanItemMonthValues().GetFieldValue(month) as decimal?;
                                foreach (InsuranceOrgRef smo in smos)
                                {
                                    PlanValueSmo smoValue = planValue.GetPlanValueSmos().OfType<PlanValueSmo>().FirstOrDefault(x => x.GetSmo() == smo);
                                    if (smoValue == null)
                                    {
                                        smoValue = planValue.GetPlanValueSmos().AddNew() as PlanValueSmo;
                                        // A new row gets its own month-values object from the plan
                                        // value's context.
                                        smoValue.SetPlanItemMonthValuesSmo(planValue.GetContext().Create("FIES.PLAN_ITEM_MONTH_VALUES_SMO", true) as PlanItemMonthValues);
                                        smoValue.SetSmo(smo);
                                        smoValue.SetPlanItemSmo(null);
                                        // With clearNew, every month of a new row starts as null
                                        // rather than keeping the created object's values.
                                        if (clearNew)
                                        {
                                            foreach (Schema.FieldDescriptor field in months)
                                            {
                                                smoValue.GetPlanItemMonthValuesSmo().SetFieldValue(field, null);
                                            }
                                        }
                                    }

                                    if (remaining.HasValue)
                                    {
                                        // The source key is the highest key for this organisation,
                                        // compared on component paths.Count first, then on
                                        // components paths.Count-1 down to 1. Component 0 is not
                                        // used in the comparison.
                                        IOrderedEnumerable<CompositeKey> ordered = keys.Where(key => resolve(key.GetKeys()[0]) == smo).OrderByDescending(key => key.GetKeys()[((ItemPathList)paths).Count]);
                                        for (int index = ((ItemPathList)paths).Count - 1; index > 0; index--)
                                        {
                                            // The loop variable is copied because the sort lambdas
                                            // run later, inside FirstOrDefault. By then index
                                            // would already be 0.
                                            int position = index;
                                            ordered = ordered.ThenByDescending(key => key.GetKeys()[position]);
                                        }
                                        CompositeKey source = ordered.FirstOrDefault();
                                        if (source != null)
                                        {
                                            // The amount is a percentage of what is still
                                            // unallocated, not of the original total. For example,
                                            // with a total of 1000, a first share of 60 gives 600;
                                            // a second share of 40 then gives 40% of 400, which is
                                            // 160.
                                            decimal share = remaining.Value / 100m;
                                            decimal amount = periodValues[source][monthIndex];
                                            decimal value = amount * share;
                                            if (!smoValue.GetPlanValue().GetPlanParameter().GetDataType().IsPercentage())
                                            {
                                                object decimals = smoValue.GetPlanValue().GetPlanParameter().GetConnector().GetValueFromMetaInfo(smoValue.GetPlanValue(), null);
                                                if (decimals is int)
                                                {
                                                    // The decimal-place count comes from parameter meta
                                                    // info and is applied only when it is an int and the
                                                    // type is not a percentage.
                                                    value = Math.Round(value, (int)decimals, MidpointRounding.AwayFromZero);
                                                }
                                            }
                                            // Capping at remaining keeps remaining from going
                                            // negative through rounding.
                                            if (value > remaining) value = remaining.Value;
                                            smoValue.GetPlanItemMonthValuesSmo().SetFieldValue(month, value);
                                            remaining -= value;
                                            // The percentage is recorded, not the allocated value,
                                            // so the leftover pass below favours the largest
                                            // shares.
                                            distribution.Add(new Tuple<PlanValueSmo, decimal>(smoValue, amount));
                                        }
                                    }
                                }

                                if (distribution.Count > 0)
                                {
                                    distribution.Sort((x, y) => y.Item2.CompareTo(x.Item2));
                                    bool changed = true;
                                    // Leftovers go out one unit per eligible row per round,
                                    // largest share first. For example, a remaining 2 with shares
                                    // 50, 30 and 20 adds 1 to the first two rows. A fractional
                                    // remainder such as 0.5 still receives a full unit, which
                                    // drives remaining below zero.
                                    while (remaining > 0 && changed)
                                    {
                                        changed = false;
                                        for (int i = 0; i < distribution.Count && remaining > 0; i++)
                                        {
                                            PlanValueSmo candidate = distribution[i].Item1;
                                            // Synced rows are skipped. If every row is synced,
                                            // changed stays false and the while loop ends.
                                            if (candidate != null && !candidate.IsSynced)
                                            {
                                                decimal current = (candidate.GetPlanItemMonthValuesSmo().GetFieldValue(month) as decimal?).GetValueOrDefault();
                                                candidate.GetPlanItemMonthValuesSmo().SetFieldValue(month, current + 1);
                                                remaining--;
                                                changed = true;
                                            }
                                        }
                                    }
                                }
                            }
                            // The index advances only for processed months, so element k of each
                            // periodValues array is read for the k-th processed month.
                            monthIndex++;
                        }
                    }
                }
            }
        }

        public static void ClearCaches()
        {
            ItemsByIntKey.Clear();
            pathsByGuid.Clear();
            ItemsById.Clear();
            ItemsByIdAndGuid.Clear();
        }

        public static void ResetParameterDefinitions()
        {
            PendingItems = null;
        }

        public static void ResetSecondaryDefinitions()
        {
            PendingDescriptors = null;
        }

        public static void ResetRecordList()
        {
            ResultRows = null;
        }

        public static void ResetRowList()
        {
            SourceRecords = null;
        }

        public static void ResetTaskList()
        {
            ExpressionRows = null;
        }

        public static void ClearLookupCaches()
        {
            ItemsByKey.Clear();
            ResultByKey.Clear();
        }

        public static void ClearIndexCache()
        {
            ItemsByNumber.Clear();
        }

        public static void CopyValues(MonthValueCollection source, MonthValueCollection target)
        {
            // Only the months listed by MonthKeysByCode are copied, each one overwritten with the
            // source value, including null.
            foreach (ExpressionType month in MonthKeysByCode().Values)
            {
                target.SetFieldValue(month, source.GetFieldValue(month));
            }
        }

        public static AttributeSet GetParameter(string tableName, string name)
        {
            return GetCachedParameter(EntityFactories.EntityRecord.GetSectionByName(tableName).GetId(), name);
        }

        public static AttributeSet GetCachedParameter(int id, string name)
        {
            // The cache key joins the section id and the parameter name: id 12 with name RATE
            // gives "12-RATE".
            string key = string.Format("{0}-{1}", id, name);
            if (!ResultByKey.ContainsKey(key))
            {
                CacheItemsForKey(id, name);
            }
            // A new AttributeSet is built around the cached entry on every call.
            return new AttributeSet(ResultByKey[key]);
        }

        public static List<ParameterValue> GetCachedParameterValues(int id, string name)
        {
            string key = string.Format("{0}-{1}", id, name);
            if (!ResultByKey.ContainsKey(key))
            {
                CacheItemsForKey(id, name);
            }
            // Presence in ResultByKey decides whether CacheItemsForKey runs, and ClearLookupCaches
            // empties ResultByKey and ItemsByKey together.
            return ItemsByKey[key];
        }

        public static List<ParameterDefinition> GetParameterDefinitions()
        {
            // The list is built only when it is null, so it is loaded once until
            // ResetParameterDefinitions clears it.
            if (PendingItems == null)
            {
                PendingItems = new List<ParameterDefinition>();
                // Only parameters whose active flag equals true are loaded. Each one carries its
                // name and the names of its group, unit and sections, sorted by parameter order.
                DataQuery query = new DataQuery("FIES.PLAN_PARAMETER", new BinaryExpression(ParameterDefinition.IsActiveKey, new ArrayValue(true)));
                query.SetAttributes(new AttributeSet(ExpressionType.Name));
                query.Attributes.AddPath(new Path(new ConfigOption[] { ParameterDefinition.ParameterGroupKey, ExpressionType.Name }));
                query.Attributes.AddPath(new Path(new ConfigOption[] { ParameterDefinition.Unit, ExpressionType.Name }));
                query.Attributes.AddPath(new Path(new ConfigOption[] { ParameterDefinition.PlanParametrSectionsKey, ExpressionType.Name }));
                ((ExpressionHolder)query).SortBy(ParameterDefinition.ParametrOrderKey);
                foreach (ParameterDefinition definition in query.Execute())
                {
                    PendingItems.Add(definition);
                }
            }
            return PendingItems;
        }
    }
}
