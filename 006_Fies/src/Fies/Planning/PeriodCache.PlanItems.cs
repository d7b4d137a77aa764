/*
 * Compares plan period codes with dates, copies plan items into a request and splits an amount
 * across values with rounding. CopyPlanItems builds one attribute set and loads every referenced
 * source item through LoadPlanItemsBatched. It then fetches smoothing coefficients once and builds
 * one new plan item per row, either by cloning a loaded source or by filling fields from the row's
 * cells. Each new item is passed to SyncPlanItems with those shared coefficients. The period
 * helpers and DistributeAmount read only their arguments and the cached configuration.
 */
namespace Fies.Planning
{
    using System;
    using System.Collections.Generic;
    using System.Linq;
    using CompositeKeys;
    using EntityFactories;
    using PlanValues;
    using PlanValueSmos;
    using Schema;
    using Caldanix.Periods;
    using Fies.MonthValues;
    using FiesPlanItems;
    using InsurerRegistry;
    using PlanParameters;
    using PlanRequests;
    using PlanSections;
    
    
    public static partial class PeriodCache
    {
        
        // Methods
        public static int ComparePeriodToDate(string periodCode, DateTime date)
        {
            int periodCount;
            int periodNumber = 0;
            // The number of ordered month fields sets the granularity: 12 means the period number
            // is compared directly with the month, 4 means it is compared with a value looked up
            // from the month.
            periodCount = System.Linq.Enumerable.Count<FieldDescriptor>(MonthValueCollection.OrderedMonthValues);
            periodNumber = PeriodCache.GetPeriodNumber(periodCode);
            if (periodCount == 12)
            {
                return periodNumber.CompareTo(date.Month);
            }
            else
            {
                if (periodCount == 4)
                {
                    // The table is indexed by Month - 1, so a date in May reads index 4; the
                    // number found there is compared with the period number.
                    return periodNumber.CompareTo(PeriodCache.MonthOrdinals[(date.Month - 1)]);
                }
            }
            // Any other count of month fields, such as 6, falls through to this exception.
            throw new System.NotImplementedException("Определение соотношения даты к периоду не реализовано для текущей разбивки");
        }
        
        public static int GetPeriodNumber(string periodCode)
        {
            ConfigEntry entry;
            // An unknown code yields 0, so on a monthly split it compares lower than every date,
            // because Month is at least 1.
            if (PeriodCache.GetSectionsByCode().TryGetValue(periodCode, out entry))
            {
                return entry.Periods.AsInt();
            }
            else
            {
                return 0;
            }
        }
        
        public static System.Collections.Generic.List<PathSegments> CopyPlanItems(PlanRequestEntity request, System.Collections.Generic.List<object[]> rows)
        {
            ItemPathList paths;
            System.Guid[] sourceIds;
            AttributeSet attributes;
            
            // The same path list drives both branches below: fields are copied from a source item
            // along these paths, and in the other branch each path is matched to a row cell by its
            // index.
            paths = PeriodCache.GetParameterPaths("CALDANIX.PLAN_ITEM", false, PeriodCache.ItemFlags.None);
            // Only rows accepted by the cached HasValidId predicate supply ids to load. Both
            // delegates are created on first use and stored in static fields for later calls.
            sourceIds = Enumerable.ToArray(Enumerable.Select(Enumerable.Where(((IEnumerable<object[]>)(rows))
                            , (PeriodCache.DelegateCache.ArrayPredicate 
                                ?? (PeriodCache.DelegateCache.ArrayPredicate 
                                    = new Func<object[], bool>(PeriodCache.DelegateCache.Instance.HasValidId))))
                        , (PeriodCache.DelegateCache.ToGuid 
                            ?? (PeriodCache.DelegateCache.ToGuid 
                                = new Func<object[], Guid>(PeriodCache.DelegateCache.Instance.GetId)))));
            // The set asks for the item id plus nested plan values with their parameter alias,
            // month values, SMO entries and SMO month values, so clones can be built without
            // further queries per item.
            attributes = new AttributeSet();
            attributes.Add(((ExpressionType)(ExpressionType.IdField)));
            attributes.AddPath(new PriteTra.Expression.Path(new ConfigOption[] {
                        PathSegments.PlanValuesColumn, 
                        ExpressionType.IdField}));
            attributes.AddPath(new PriteTra.Expression.Path(new ConfigOption[] {
                        PathSegments.PlanValuesColumn, 
                        PlanValue.PlanParameterColumn, 
                        ParameterDefinition.ParameterAliasKey}));
            attributes.AddPath(new PriteTra.Expression.Path(new ConfigOption[] {
                        PathSegments.PlanValuesColumn, 
                        PlanValue.PlanItemMonthValuesColumn, 
                        ExpressionType.IdField}));
            attributes.AddPath(new PriteTra.Expression.Path(new ConfigOption[] {
                        PathSegments.PlanValuesColumn, 
                        PlanValue.PlanValueSmosColumn, 
                        ExpressionType.IdField}));
            attributes.AddPath(new PriteTra.Expression.Path(new ConfigOption[] {
                        PathSegments.PlanValuesColumn, 
                        PlanValue.PlanValueSmosColumn, 
                        PlanValueSmo.PlanItemMonthValuesSmoColumn, 
                        ExpressionType.IdField}));
            AttributeSet monthValuesAttributes = attributes.GetSubset(new PriteTra.Expression.Path(new ConfigOption[] {
                            PathSegments.PlanValuesColumn, 
                            PlanValue.PlanItemMonthValuesColumn}));
            AttributeSet smoMonthValuesAttributes = attributes.GetSubset(new PriteTra.Expression.Path(new ConfigOption[] {
                            PathSegments.PlanValuesColumn, 
                            PlanValue.PlanValueSmosColumn, 
                            PlanValueSmo.PlanItemMonthValuesSmoColumn}));
            System.Collections.Generic.Dictionary<System.Guid, PathSegments> sourceItems;
            System.Collections.Generic.Dictionary<CompositeKey, decimal[]> coefficients;
            System.Collections.Generic.List<PathSegments> result;
            // Every ordered month field is added through the two subsets, before the whole set is
            // handed to the batched loader.
            foreach (FieldDescriptor field in MonthValueCollection.OrderedMonthValues)
            {
                monthValuesAttributes.Add(((ExpressionType)(field)));
                smoMonthValuesAttributes.Add(((ExpressionType)(field)));
            }
            // The parameter paths are added last, so the loaded sources carry every field the copy
            // loop reads.
            attributes.AddPaths(paths);
            sourceItems = PeriodCache.LoadPlanItemsBatched(sourceIds, attributes);
            // Coefficients are computed once from the request's Mo, plan period and effective
            // start date, and shared by every item synced below.
            coefficients = PeriodCache.GetSmoothingCoefficients(request.GetMo(), request.GetPlanPeriod(), PeriodCache.GetEffectiveStartDate(request));
            result = new System.Collections.Generic.List<PathSegments>();
            // Each row is handled on its own. If a row throws, it is logged and skipped, so the
            // result can hold fewer items than rows. An item already created by AddNew for that
            // row stays in the request's collection.
            foreach (object[] row in rows)
            {
                try
                {
                    PathSegments item;
                    PathSegments source;
                    PlanValue planValue;
                    global::MonthValues.PlanItemMonthValues monthValues;
                    PlanValueSmo planValueSmo;
                    MonthValueSmos.PlanItemMonthValues smoMonthValues;
                    // A non-empty Guid in the first cell means the row clones an existing item; an
                    // empty one means its fields come from the row itself.
                    if (((System.Guid)(row[0])) != System.Guid.Empty)
                    {
                        // If the id was not loaded, for example because the predicate rejected the
                        // row, the indexer throws KeyNotFoundException and the catch below skips
                        // the row.
                        source = sourceItems[((System.Guid)(row[0]))];
                        item = ((PathSegments)(request.GetPlanItems().AddNew()));
                        foreach (PriteTra.Expression.Path path in ((ItemPathList)(paths)))
                        {
                            ((EntityRecord)(item)).SetFieldValue(path, ((EntityRecord)(source)).GetFieldValue(path));
                        }

                        // Each plan value is rebuilt rather than shared. Its parameter is reloaded
                        // with the parameter subset of attributes, and its value is copied across.
                        foreach (PlanValue sourceValue in source.PlanValues)
                        {
                            planValue = ((PlanValue)(item.PlanValues.AddNew()));
                            planValue.SetPlanParameter(EntityLoader.Load<ParameterDefinition>(sourceValue.GetPlanParameter(), attributes.GetSubset(new PriteTra.Expression.Path(new ConfigOption[] {
                                            PathSegments.PlanValuesColumn, 
                                            PlanValue.PlanParameterColumn})), null));
                            planValue.GetValue().SetValue(sourceValue.GetValue().Value);
                            // Month values are only created when the source has them. The new
                            // entity is made in the plan value's own context and filled by
                            // CopyValues.
                            if ((sourceValue.GetPlanItemMonthValues() != null))
                            {
                                monthValues = ((global::MonthValues.PlanItemMonthValues)(((EntityRecord)(planValue)).GetContext().Create("CALDANIX.PLAN_ITEM_MONTH_VALUES", true)));
                                PeriodCache.CopyValues(sourceValue.GetPlanItemMonthValues(), monthValues);
                                planValue.SetPlanItemMonthValues(monthValues);
                            }

                            // SMO entries follow the same pattern: the SMO reference is reloaded,
                            // Value is copied as a raw field, and SMO month values are created
                            // only when present.
                            foreach (PlanValueSmo sourceSmo in sourceValue.GetPlanValueSmos())
                            {
                                planValueSmo = ((PlanValueSmo)(planValue.GetPlanValueSmos().AddNew()));
                                planValueSmo.SetSmo(EntityLoader.Load<InsuranceOrgRef>(sourceSmo.GetSmo(), attributes.GetSubset(new PriteTra.Expression.Path(new ConfigOption[] {
                                            PathSegments.PlanValuesColumn, 
                                            PlanValue.PlanValueSmosColumn, 
                                            PlanValueSmo.SmoColumn})), null));
                                ((EntityRecord)(planValueSmo)).SetFieldValue(((ExpressionType)(PlanValueSmo.ValueColumn)), ((EntityRecord)(sourceSmo)).GetFieldValue(((ExpressionType)(PlanValueSmo.ValueColumn))));
                                if (sourceSmo.GetPlanItemMonthValuesSmo() != null)
                                {
                                    smoMonthValues = ((MonthValueSmos.PlanItemMonthValues)(((EntityRecord)(planValueSmo)).GetContext().Create("CALDANIX.PLAN_ITEM_MONTH_VALUES_SMO", true)));
                                    PeriodCache.CopyValues(sourceSmo.GetPlanItemMonthValuesSmo(), smoMonthValues);
                                    planValueSmo.SetPlanItemMonthValuesSmo(smoMonthValues);
                                }
                            }
                        }

                    }
                    else
                    {
                        item = ((PathSegments)(request.GetPlanItems().AddNew()));
                        // The cell is converted to the kind of the column at paths[index] when it is
                        // set.
                        System.Collections.Generic.List<PlanItem> sections = System.Linq.Enumerable.ToList<PlanItem>((System.Collections.Generic.IEnumerable<PlanItem>)(PeriodCache.GetSectionsByName("CALDANIX.PLAN_ITEM", false, PeriodCache.ItemFlags.None).Values));
                        for (int index = 0; (index < ((ItemPathList)(paths)).Count); index = (index + 1))
                        {
                            // Cells are read from just after the first paths.Count cells onward.
                            // With 3 paths, cells 4, 5 and 6 fill paths 0, 1 and 2, and cells 1 to
                            // 3 are not read here.
                            object cellValue = row[((index + 1) 
                                        + ((ItemPathList)(paths)).Count)];
                            // A null cell leaves that field as AddNew created it.
                            if ((cellValue != null))
                            {
                                ((EntityRecord)(item)).SetFieldValue(paths[index], cellValue);
                            }

                        }

                    }

                    // Both branches end here, so cloned and newly filled items are synced the same
                    // way.
                    PeriodCache.SyncPlanItems(item, coefficients, null);
                    result.Add(item);
                }
                catch (System.Exception ex)
                {
                    AppLogger.Instance.Write(System.String.Format("Ошибка при копировании записей плана: {0}", ex), "CopyPlanItems", VCLib.Common.Logging.LogLevel.Error);
                }
            }

            return result;
        }
        
        /// <summary>
        /// Loads plan items by primary key in chunks of at most 2000 ids, each chunk as one
        /// read-only query with an IN condition. For example, 4500 ids run three queries of 2000,
        /// 2000 and 500. An empty array runs no query and returns an empty dictionary.
        /// </summary>
        public static System.Collections.Generic.Dictionary<System.Guid, PathSegments> LoadPlanItemsBatched(System.Guid[] ids, AttributeSet attributes)
        {
            System.Collections.Generic.Dictionary<System.Guid, PathSegments> items = new System.Collections.Generic.Dictionary<System.Guid, PathSegments>();
            for (int offset = 0; (offset < ids.Length); offset = (offset + 2000))
            {
                System.Guid[] batch = new System.Guid[System.Math.Min(((int)(2000)), (ids.Length - offset))];
                System.Array.Copy(((System.Array)(ids)), offset, ((System.Array)(batch)), 0, batch.Length);
                DataQuery query = new DataQuery("CALDANIX.PLAN_ITEM") { ReadOnly = true };
                query.SetAttributes(attributes);
                ((ExpressionHolder)(query)).Condition = new BinaryExpression(((ConfigOption)(PathSegments.PlanItemIDColumn)), ((ConfigOption)(new ArrayValue(((object)(batch))))), OperatorKind.In);
                foreach (PathSegments planItem in query.Execute())
                {
                    // Add throws on a repeated key, so the same id appearing in two chunks makes
                    // the whole call fail.
                    items.Add(((System.Guid)(planItem.PrimaryKey)), planItem);
                }

            }

            return items;
        }
        
        /// <summary>
        /// Overwrites values in place with shares of amount proportional to percents, each rounded
        /// to round decimal places. The rounding error is carried forward so the rounded shares
        /// still add up to amount. When percents is null, the weights are built from values through
        /// the cached ReturnOne delegate. The method returns false, leaving values untouched, when
        /// the weights sum to zero.
        /// </summary>
        public static bool DistributeAmount(decimal amount, decimal[] values, decimal[] percents = null, int round = 0)
        {
            if ((values == null))
            {
                throw new System.ArgumentNullException("values");
            }

            decimal[] weights = percents;
            if ((percents == null))
            {
                weights = System.Linq.Enumerable.ToArray<decimal>(System.Linq.Enumerable.Select<decimal, decimal>((System.Collections.Generic.IEnumerable<decimal>)(values), PeriodCache.DelegateCache.RoundDecimal 
                                    ?? (PeriodCache.DelegateCache.RoundDecimal 
                                        = new System.Func<decimal, decimal>(PeriodCache.DelegateCache.Instance.ReturnOne))));
            }

            percents = weights;
            if ((values.Length != percents.Length))
            {
                throw new System.ArgumentOutOfRangeException("percents");
            }

            if ((round < 0))
            {
                throw new System.ArgumentOutOfRangeException("round");
            }

            decimal sum = System.Linq.Enumerable.Sum((System.Collections.Generic.IEnumerable<decimal>)(percents));
            if ((sum == decimal.Zero))
            {
                return false;
            }

            // Example: amount 10 with weights {1,1,1} and round 0 gives a factor of 3.333…. The
            // shares come out as 3, then 3+1 once the carried 0.667 rounds to 1, then 3, giving
            // {3,4,3}, which sums to 10.
            decimal factor = amount / sum;
            decimal remainder = default(decimal);

            for (int i = 0; i < values.Length; i++)
            {
                decimal share = percents[i];

                // A weight that is zero or negative is written to values unchanged and takes no
                // part in the carried remainder.
                if ((share > decimal.Zero))
                {
                    share *= factor;
                    decimal rounded = System.Math.Round(share, round, System.MidpointRounding.AwayFromZero);
                    remainder += share - rounded;
                    share = rounded;

                    decimal correction = System.Math.Round(remainder, round, System.MidpointRounding.AwayFromZero);
                    // A negative correction is held back when the rounded share is zero, so a
                    // share never becomes negative; the remainder stays for later positions.
                    if (correction != decimal.Zero 
                                && !(share == decimal.Zero && correction < decimal.Zero))
                    {
                        remainder -= correction;
                        share += correction;
                    }
                }

                values[i] = share;
            }

            return true;
        }
    }
}
