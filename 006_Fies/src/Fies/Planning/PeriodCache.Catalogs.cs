/*
 * Loads planning catalogs on first use and keeps them in static fields: subprogram rows, month
 * value field definitions, plan limit types, active insurance organizations, age groups of active
 * plan parameters, and section dependent settings. Each accessor queries only when its field is
 * still null and afterwards hands back that same collection. MonthValues is the base for
 * MonthKeysByCode, GetMonthKeys and the month split in SyncPlanItems, so its ordering fixes the
 * month index everywhere. SyncPlanItems brings a segment's plan values in line with the parameters
 * that match it.
 */
namespace Fies.Planning
{
using System;
using System.Collections.Generic;
using System.Linq;
using CompositeKeys;
using global::MonthValues;
using PlanValues;
using Caldanix.PlanLimits;
using Caldanix.Subprogramms;
using DataAccess;
using Fies.AgeGroup;
using Fies.PlanPeriods;
using FiesPlanItems;
using InsurerRegistry;
using MonthValue = DataObjects.FieldDefinition;
using PlanParameters;
using Contracts;
using SectionDependSettings;

public static partial class PeriodCache
{
public static Dictionary<Guid, ConfigRow> SettingsById()
{
    if (ObjectsByGuid == null)
    {
        DataQuery query = new DataQuery("FIES.SUBPROGRAMM");
        query.SetAttributes(new AttributeSet(ExpressionType.AllColumns));
        List<EntityFactories.EntityRecord> rows = query.Execute();
        ObjectsByGuid = new Dictionary<Guid, ConfigRow>();
        // The typed foreach casts each record to ConfigRow, so a record of another type throws
        // InvalidCastException.
        foreach (ConfigRow row in rows)
        {
            // Indexer assignment lets a duplicate key keep the last row instead of throwing.
            ObjectsByGuid[(Guid)row.PrimaryKey] = row;
        }
    }
    return ObjectsByGuid;
}

public static List<MonthValue> MonthValues()
{
    if (Records == null)
    {
        // Fields are ordered first and then filtered, and this order is the month index that month
        // arrays and month columns rely on.
        Records = DataSources.DataSourceProvider.GetInstance().GetDefinition("FIES.MONTH_VALUES").Fields.OrderBy(DelegateCache.Instance.ReadCount).Where(DelegateCache.Instance.IsEligible).ToList();
    }
    return Records;
}

public static Dictionary<string, Schema.FieldDescriptor> MonthKeysByCode()
{
    if (LookupByName == null)
    {
        // ToDictionary throws on a duplicate code, so codes among the month values must be unique.
        LookupByName = MonthValues().ToDictionary(DelegateCache.Instance.ReadText, DelegateCache.Instance.CreatePath);
    }
    return LookupByName;
}

public static List<ExpressionRow> PlanLimitTypes()
{
    if (ExpressionRows == null)
    {
        // The list keeps the display order set by the query sort.
        DataQuery query = new DataQuery("FIES.PLAN_LIMIT_TYPE");
        query.SetAttributes(new AttributeSet(ExpressionType.AllColumns));
        ((ExpressionHolder)query).SortBy(ExpressionRow.DisplayOrderKey);
        List<EntityFactories.EntityRecord> rows = query.Execute();
        ExpressionRows = new List<ExpressionRow>(rows.Count);
        foreach (ExpressionRow row in rows)
        {
            ExpressionRows.Add(row);
        }
    }
    return ExpressionRows;
}

public static List<InsuranceOrgRef> SmoEntries()
{
    if (SourceRecords == null)
    {
        SourceRecords = new List<InsuranceOrgRef>();
        // Only active organizations are read, and only their Name attribute is loaded.
        DataQuery query = new DataQuery("FIES.SMO", new BinaryExpression(InsuranceOrgRef.IsActiveKey, new ArrayValue((object) true)));
        query.SetAttributes(new AttributeSet(ExpressionType.Name));
        List<EntityFactories.EntityRecord> rows = query.Execute();
        // OfType drops records of other types rather than throwing, unlike the typed loops
        // elsewhere here.
        SourceRecords.AddRange(rows.OfType<InsuranceOrgRef>());
    }
    return SourceRecords;
}

public static List<AgeGroupEntity> PlanParameters()
{
    if (PendingFilters == null)
    {
        PendingFilters = new List<AgeGroupEntity>();
        DataQuery query = new DataQuery("FIES.PLAN_PARAMETER", new BinaryExpression(ParameterDefinition.IsActiveKey, new ArrayValue((object) true)));
        query.SetAttributes(new AttributeSet());
        query.Attributes.AddPath(new PriteTra.Expression.Path(ParameterDefinition.AgeGroupKey, ExpressionType.AllColumns));
        ((ExpressionHolder)query).SortBy(new PriteTra.Expression.Path(ParameterDefinition.AgeGroupKey, AgeGroupEntity.AliasColumn));
        foreach (EntityFactories.EntityRecord record in query.Execute())
        {
            ItemFilter filter = new ItemFilter();
            filter.Source = (ParameterDefinition)record;
            // A record is skipped when its age group is null or when MatchesPrimaryKey succeeds
            // for an entry already collected.
            if (filter.Source.GetAgeGroup() != null && !PendingFilters.Any(filter.MatchesPrimaryKey))
            {
                PendingFilters.Add(filter.Source.GetAgeGroup());
            }
        }
        // ArrayList.Adapter sorts the list in place by PositionColumn, replacing the alias order
        // the query returned.
        System.Collections.ArrayList.Adapter(PendingFilters).Sort(new PropertyComparer(AgeGroupEntity.PositionColumn, false));
    }
    return PendingFilters;
}

public static void SyncPlanItems(PathSegments segments, Dictionary<CompositeKey, decimal[]> amounts, Func<object, InsuranceOrgRef> orgSelector = null)
{
    List<ParameterDefinition> parameters = FindMatchingParameters(segments, false, true);
    // Values are removed only after the parameter loop, so the collection is not changed while it
    // is enumerated.
    var staleValues = new List<PlanValue>();
    foreach (PlanValue value in segments.PlanValues)
    {
        if (!parameters.Contains(value.GetPlanParameter()))
            staleValues.Add(value);
    }
    foreach (ParameterDefinition parameter in parameters)
    {
        var item = segments.PlanValues.FindByKey(parameter, new PriteTra.Expression.Path(PlanValue.PlanParameterColumn)) as PlanValue;
        if (item == null)
        {
            item = (PlanValue)segments.PlanValues.AddNew();
            item.SetPlanParameter(parameter);
            // A new value is locked only when bits 1 and 2 are both set; flags 3 locks, flags 1
            // does not.
            if ((parameter.GetOptions().GetFlags() & 1) != 0 && (parameter.GetOptions().GetFlags() & 2) != 0)
                ((global::ItemFlags)item.GetValue()).SetLocked(true);
        }
        // A month split is built only when the flag is enabled and true; otherwise the month
        // values are set to null.
        if (!((global::ItemFlags)parameter.GetIsMonthSplit()).IsDisabled() && parameter.GetIsMonthSplit().IsTrue())
        {
            if (item.GetPlanItemMonthValues() == null)
            {
                item.SetPlanItemMonthValues((PlanItemMonthValues)item.GetContext().Create("FIES.PLAN_ITEM_MONTH_VALUES", true));
                decimal[] monthAmounts = new decimal[MonthValues().Count];
                // The stored value, or 0 when it is null, is spread over one slot per month value.
                DistributeAmount((item.GetFieldValue(PlanValue.ValueColumn) as decimal?).GetValueOrDefault(), monthAmounts, null, 0);
                for (int month = 0; month < MonthValues().Count; month++)
                {
                    // With both lock bits set, every month cell is null instead of its share.
                    if ((parameter.GetOptions().GetFlags() & 1) != 0 && (parameter.GetOptions().GetFlags() & 2) != 0)
                        ((EntityFactories.EntityRecord)item.GetPlanItemMonthValues()).SetFieldValue(new Schema.FieldDescriptor(((IMonthValue)MonthValues()[month]).GetColumnName()), null);
                    else
                        ((EntityFactories.EntityRecord)item.GetPlanItemMonthValues()).SetFieldValue(new Schema.FieldDescriptor(((IMonthValue)MonthValues()[month]).GetColumnName()), monthAmounts[month]);
                }
            }
        }
        else item.SetPlanItemMonthValues(null);
        if (amounts != null)
        {
            // This runs once per parameter, each time with the whole segments and amounts.
            AllocatePlanItemValues(segments, amounts, false, false, orgSelector);
        }
    }
    foreach (PlanValue value in staleValues)
    {
        segments.PlanValues.Remove(value);
    }
}

public static List<EntityFactories.EntityRecord> GetSectionSettings(PlanContext context)
{
    var sectionId = Tuple.Create(context.Description.GetId(), context.PlanPeriodId.Value);
    // Settings are cached per section id and plan period, the period the filter below is built from.
    if (!ItemsByNumber.ContainsKey(sectionId))
    {
        // Attributes, and through GetOrdering the row order, come from the section definition.
        AttributeSet attributes = GetPlanById(EntityFactories.EntityRecord.GetSectionByName("FIES.SECTION_DEPEND_SETTINGS").GetId());
        var paths = GetParameterPaths("FIES.SECTION_DEPEND_SETTINGS", false, ItemFlags.None);
        var criteria = new DependencyBuilder();
        // Rows must match both the MO link filters for the parameter paths and the filter for the
        // context's period.
        criteria.Add(context.BuildMoLinkFilters(paths));
        criteria.Add(DependencyResolver.BuildFilterForPeriod(context));
        var query = new DataQuery("FIES.SECTION_DEPEND_SETTINGS", criteria);
        query.SetAttributes(attributes);
        ((ExpressionHolder)query).Ordering = attributes.GetOrdering();
        ItemsByNumber[sectionId] = query.Execute();
    }
    return ItemsByNumber[sectionId];
}

public static List<Schema.FieldDescriptor> GetMonthKeys()
{
    // Unlike the other accessors, this builds a new list on every call, in MonthValues order.
    return MonthValues().Select(DelegateCache.Instance.CreateSecondPath).ToList();
}
}
}
