/*
 * Gathers period-related lookups for planning. It keeps a lazily filled map of active period
 * sections keyed by alias text, picks an effective start date for an item, and tells whether a
 * period lies before the current one. GetSmoothingCoefficients builds a month-value query whose
 * condition is tied to a nested query choosing one coefficient group for an account, a plan
 * context and a date. Its result maps each composite key to that key's month values. ConfigByName
 * is shared static state, filled on the first call that finds it null or empty.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;

using CompositeKeys;
using PlanValues;
using Caldanix.Periods;
using Caldanix.Planning2;
using Fies.MonthValues;
using Fies.PlanPeriods;
using Fies.Smo.CoefMonthValues;
using InsurerRegistry;
using SmoCoefficients;

using Path = PriteTra.Expression.Path;

using CoefData = System.Collections.Generic.Dictionary<CompositeKeys.CompositeKey, decimal[]>;

namespace Fies.Planning
{
    public static partial class PeriodCache
    {
        public static Dictionary<string, ConfigEntry> GetSectionsByCode()
        {
            // An empty map counts as not loaded, so if no active sections exist the query runs
            // again on every call.
            if ((ConfigByName == null) || (ConfigByName.Count == 0))
            {
                ConfigByName = new Dictionary<string, ConfigEntry>();
                var period = new DataQuery("FIES.PERIOD_SECTION");
                period.AddFilter(new AttributeSet(ExpressionType.Active));
                period.SortBy(ConfigEntry.DateBeginKey);

                // Rows come in DateBeginKey order, so when two sections share an alias text, the
                // row read last overwrites the earlier one.
                foreach (ConfigEntry p in period.Execute())
                {
                    ConfigByName[p.PeriodAlias.GetText()] = p;
                }
            }

            return ConfigByName;
        }

        /// <summary>
        /// Falls back in order: document date, then create date, then 1 January of the plan period
        /// year, e.g. with both dates empty and plan year 2024 it returns 2024-01-01.
        /// </summary>
        public static DateTime GetEffectiveStartDate(ItemNames p)
        {
            if (!p.GetDocumentDate().IsEmpty())
                return p.GetDocumentDate().Value.Value;
            if (!p.GetCreateDate().IsEmpty())
                return p.GetCreateDate().Value.Value;
            return new DateTime(p.GetPlanPeriod().Year.AsInt(), 1, 1);
        }

        public static CoefData GetSmoothingCoefficients(Fies.Organizations.AccountInfo smoCalcParam, PlanContext periodProg, DateTime dt)
        {
            CoefData d = new CoefData();
            DataRequest SMO_COEF_MONTH_q = new DataRequest();
            SMO_COEF_MONTH_q.SetEntityName("FIES.SMO_COEF_MONTH_VALUES");

            ExpressionList SMO_COEF_MONTH_l = new ExpressionList();
            SMO_COEF_MONTH_l.Add(new Path(new ConfigOption[] { PeriodFields.SmoColumn, InsuranceOrgRef.OgrnKey }));
            foreach (Path path in GetParameterPaths("FIES.SMO_COEF_MONTH_VALUES", false, ItemFlags.None))
            {
                SMO_COEF_MONTH_l.Add(path);
            }
            // Marks the boundary in each result row: columns before this index form the composite
            // key, columns after it are month values.
            int keyCount = SMO_COEF_MONTH_l.Count;
            foreach (Schema.FieldDescriptor field in MonthValueCollection.OrderedMonthValues)
            {
                SMO_COEF_MONTH_l.Add(field);
            }
            SMO_COEF_MONTH_q.Fields = SMO_COEF_MONTH_l;

            DataRequest SMO_COEF_GROUP_q = new DataRequest();
            // With Top = 1 and the start-date sort, the subquery yields a single group id among
            // those starting on or before dt.
            SMO_COEF_GROUP_q.Top = 1;
            SMO_COEF_GROUP_q.SetEntityName("FIES.SMO_COEF_GROUP");
            ExpressionList SMO_COEF_GROUP_l = new ExpressionList();
            SMO_COEF_GROUP_l.Add(new Path(PathNames.SmoCoefGroupIdField));
            SMO_COEF_GROUP_q.Fields = SMO_COEF_GROUP_l;
            SMO_COEF_GROUP_q.AddSort(new Path(PathNames.DateStartField), true);

            DependencyBuilder criteria = new DependencyBuilder();
            criteria.Add(new BinaryExpression(new Path(PathNames.DateStartField), new ArrayValue(dt), OperatorKind.LessOrEqual));
            criteria.Add(new BinaryExpression(new Path(PathNames.MoField), new ItemReference(smoCalcParam, (string)null)));
            criteria.Add(new BinaryExpression(new Path(PathNames.PlanPeriodField), new ItemReference(periodProg, (string)null)));
            SMO_COEF_GROUP_q.Condition = criteria;

            BinaryExpression groupLink = new BinaryExpression(
                new Path(new ConfigOption[] { PeriodFields.CoefGroupColumn, PathNames.SmoCoefGroupIdField }),
                SMO_COEF_GROUP_q);
            SMO_COEF_MONTH_q.Condition = groupLink;
            SMO_COEF_MONTH_q.IsolationLevel = IsolationLevel.Snapshot;

            List<object[]> rows = (List<object[]>)SMO_COEF_MONTH_q.Execute();
            for (int i = 0; i < rows.Count; i++)
            {
                // A repeated key overwrites the earlier row's values.
                CompositeKey key = new CompositeKey(rows[i].Take(keyCount));
                // The remaining columns are the month values; a null value counts as 0.
                d[key] = rows[i].Skip(keyCount).Select(model => Convert.ToDecimal(model)).ToArray();
            }
            return d;
        }

        public static bool IsPeriodBeforeCurrent(PlanValue planValue, string tp)
        {
            DateTime curDate = DateTime.Now;

            // Past plan years always count as before the current period, and future years never
            // do.
            if (planValue.GetPlanItem().Plan.GetPlanPeriod().Year.AsInt() >= curDate.Year)
            {
                if (planValue.GetPlanItem().Plan.GetPlanPeriod().Year.AsInt() == curDate.Year)
                {
                    // With four month-value fields, periods are quarters, so May gives (5 - 1) / 3
                    // + 1 = 2 and period 1 counts as before. Otherwise the period is compared with
                    // the month number.
                    return GetPeriodNumber(tp) < (System.Linq.Enumerable.Count(MonthValueCollection.OrderedMonthValues) == 4 ? (curDate.Month - 1) / 3 + 1 : curDate.Month);
                }
                return false;
            }
            return true;
        }
    }
}
