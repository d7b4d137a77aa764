/*
 * Builds filter criteria for plan processing and keeps reusable pieces in static state shared
 * across calls. CacheItemsForKey loads the active validation conditions for a link definition and
 * its parent chain, keeps those that match a stage code, and stores both the list and a merged
 * criteria set under one composite key. BuildItemFilter assembles plan, account and plan-item
 * version conditions. When item GUIDs are passed, it embeds a subquery from GetPlanItemSubquery,
 * which builds a template once and returns a fresh clone on every call.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using PriteTra.Expression;
using AppConfiguration;
using Caldanix.Periods;
using Caldanix.PlanLimits;
using Caldanix.Planning2;
using Caldanix.Subprogramms;
using DataObjects;
using EntityFactories;
using Fies.AgeGroup;
using Fies.Organizations;
using Fies.PlanPeriods;
using FiesPlanItems;
using InsurerRegistry;
using MonthValue = DataObjects.FieldDefinition;
using ParameterGroups;
using PlanParameters;
using PlanSections;
using Schema;

namespace Fies.Planning
{
    public static partial class PeriodCache
    {
        /// <summary>
        /// Maps a zero-based month index to its quarter, three months per quarter; for example
        /// index 4 (May) gives 2 and index 11 gives 4.
        /// </summary>
        public static int[] MonthOrdinals = new int[] { 1, 1, 1, 2, 2, 2, 3, 3, 3, 4, 4, 4 };

        private static readonly System.Collections.Generic.Dictionary<int, System.Collections.Generic.Dictionary<int, PlanItem>> ItemsByIntKey = new System.Collections.Generic.Dictionary<int, System.Collections.Generic.Dictionary<int, PlanItem>>();
        private static readonly System.Collections.Generic.Dictionary<int, System.Collections.Generic.Dictionary<Guid, PlanItem>> ItemsByIdAndGuid = new System.Collections.Generic.Dictionary<int, System.Collections.Generic.Dictionary<Guid, PlanItem>>();
        private static readonly System.Collections.Generic.Dictionary<int, System.Collections.Generic.Dictionary<Guid, Path>> pathsByGuid = new System.Collections.Generic.Dictionary<int, System.Collections.Generic.Dictionary<Guid, Path>>();
        private static readonly System.Collections.Generic.Dictionary<int, System.Collections.Generic.Dictionary<Guid, Lexem>> LexemsByIdAndGuid = new System.Collections.Generic.Dictionary<int, System.Collections.Generic.Dictionary<Guid, Lexem>>();
        private static readonly System.Collections.Generic.Dictionary<int, AttributeSet> ItemsById = new System.Collections.Generic.Dictionary<int, AttributeSet>();

        private static System.Collections.Generic.List<ParameterDefinition> PendingItems = null;
        private static System.Collections.Generic.List<AgeGroupEntity> PendingFilters = null;
        private static System.Collections.Generic.List<ParameterDefinition> PendingDescriptors = null;
        private static System.Collections.Generic.List<ParameterGroupEntity> ResultRows = null;
        private static System.Collections.Generic.List<ExpressionRow> ExpressionRows = null;
        private static System.Collections.Generic.List<MonthValue> Records = null;
        private static System.Collections.Generic.List<InsuranceOrgRef> SourceRecords = null;

        /// <summary>
        /// Both this dictionary and the next are filled by CacheItemsForKey under the same
        /// "levelLink-prefix" key, so an entry here always has a matching entry in ResultByKey.
        /// </summary>
        private static readonly System.Collections.Generic.Dictionary<string, System.Collections.Generic.List<ParameterValue>> ItemsByKey = new System.Collections.Generic.Dictionary<string, System.Collections.Generic.List<ParameterValue>>();
        private static readonly System.Collections.Generic.Dictionary<string, AttributeSet> ResultByKey = new System.Collections.Generic.Dictionary<string, AttributeSet>();
        private static System.Collections.Generic.Dictionary<string, FieldDescriptor> LookupByName = null;
        private static readonly System.Collections.Generic.Dictionary<System.Tuple<int, object>, List<EntityRecord>> ItemsByNumber = new System.Collections.Generic.Dictionary<System.Tuple<int, object>, List<EntityRecord>>();
        private static System.Collections.Generic.Dictionary<string, ConfigEntry> ConfigByName = null;
        private static System.Collections.Generic.Dictionary<System.Guid, ConfigRow> ObjectsByGuid = null;
        /// <summary>
        /// Lazily built template for the plan item subquery; callers get clones from
        /// GetPlanItemSubquery, never this instance.
        /// </summary>
        private static DataRequest PlanItemSubquery = null;

        /// <summary>
        /// Each call overwrites any earlier entry for the same key, so calling it again refreshes
        /// the cache rather than adding to it.
        /// </summary>
        private static void CacheItemsForKey(int levelLink, string stkeyCommentPref)
        {
            // Composite cache key; levelLink 5 with prefix "A" gives "5-A", and a null prefix
            // gives "5-".
            string stkCommentPref = String.Format("{0}-{1}", levelLink, stkeyCommentPref);
            AttributeSet cont = new AttributeSet();
            // Определим все ключи: от текущего до парента (если он есть)
            System.Collections.Generic.List<int> LinkKeyList = new System.Collections.Generic.List<int>();
            Dictionary<int, int> dictKeyLevel = new Dictionary<int, int>();

            // Walks up LinkParent from the given definition, recording each id and its depth (0
            // for the start). If an id repeats in the chain, Dictionary.Add throws.
            ObjectDefinition link = EntityRecord.GetDefinition(levelLink);
            LinkKeyList.Add(link.Id);
            dictKeyLevel.Add(link.Id, 0);
            int level = 0;
            while (link.LinkParent != null)
            {
                link = link.LinkParent;
                LinkKeyList.Add(link.Id);
                dictKeyLevel.Add(link.Id, ++level);
            }

            // теперь определим список валидированных, а затем отфильтровать их при необходимости
            DataQuery vc = new DataQuery("VCLib.VALIDATION_CONDITION");
            vc.IsActive = true;
            vc.SetAttributes(new AttributeSet(ExpressionType.All));
            vc.Attributes.AddPath(new Path(new ConfigOption[] { ParameterValue.LinkField, ItemColumn.TargetField }));
            // Restricts the query to conditions whose link target key is any id in the chain, so
            // conditions defined on ancestors are fetched too.
            vc.Condition = new BinaryExpression(new Path(new ConfigOption[] { ParameterValue.LinkField, ItemColumn.TargetField, ExtraField.KeyField }), new ArrayValue(LinkKeyList.ToArray()), OperatorKind.In);
            List<EntityRecord> vcResults = vc.Execute();
            List<ParameterValue> lstRes = new List<ParameterValue>(vcResults.Count);
            foreach (EntityRecord ent in vcResults)
            {
                ParameterValue vcCur = (ParameterValue)ent;
                // Conditions on the exact level are always considered, while those inherited from
                // a parent level pass only when marked informative.
                if ((vcCur.Link.Target.Key.Value == levelLink) || vcCur.Right.IsInformative)
                {
                    bool isFitStKey = false;
                    // Only a null stage code takes this branch. A whitespace-only code trims to an
                    // empty string and goes to the split loop below.
                    if ((vcCur.RetStageCode.IsNull() ? null : vcCur.RetStageCode.Value.Trim()) == null)
                    {
                        if (String.IsNullOrEmpty(stkeyCommentPref))
                            isFitStKey = true;
                    }
                    else
                    {
                        foreach (string str in vcCur.RetStageCode.Value.Split(';'))
                        {
                            // Matches when a trimmed part equals the prefix, when an untrimmed
                            // empty part meets an empty prefix, or on the wildcard "*". For
                            // example, code "A; B" with prefix "B" matches, and code ";X" matches
                            // an empty prefix through the leading empty part.
                            if ((stkeyCommentPref == str.Trim()) || ((str == String.Empty) && String.IsNullOrEmpty(stkeyCommentPref)) || (str.Trim() == "*"))
                            {
                                isFitStKey = true;
                                break;
                            }
                        }
                    }
                    // фильтруем по stkeyComment из конкретного ребра
                    if (isFitStKey)
                    {
                        lstRes.Add(vcCur);
                    }
                }
            }
            if (lstRes != null)
            {
                foreach (ParameterValue vcCur in lstRes)
                {
                    // Merges every kept condition into one criteria set, in query result order.
                    ItemProcessor.AddConditionToCrit(vcCur.Condition, cont);
                }
            }
            // добавим данный контекст в словарь
            ResultByKey[stkCommentPref] = cont;
            ItemsByKey[stkCommentPref] = lstRes;
        }

        /// <summary>
        /// Null plan or account simply omits that condition. With neither one and no GUIDs, only
        /// the plan item version condition remains.
        /// </summary>
        public static DependencyBuilder BuildItemFilter(PlanContext plan, AccountInfo account, DateTime? date = null, Guid[] itemGuids = null)
        {
            DependencyBuilder result = new DependencyBuilder();
            DependencyBuilder conditions = new DependencyBuilder();
            if (plan != null)
            {
                conditions.Add(new BinaryExpression(new Path(new ConfigOption[] { PathSegments.PlanColumn, ItemNames.PlanPeriodColumn }), new ItemReference(plan, null)));
            }
            if (account != null)
            {
                conditions.Add(new BinaryExpression(new Path(new ConfigOption[] { PathSegments.PlanColumn, ItemNames.MoColumn }), new ItemReference(account, null)));
            }
            Path versionPath = null;
            if (date.HasValue)
            {
                // With a date, the actual-plan-item column takes the date as an argument, so the
                // version current on that date is chosen; without one, the column is used
                // unparameterised.
                versionPath = new Path(new ConfigOption[] { new FieldDescriptor(PathSegments.ActualPlanItemColumn.Name, new ExpressionList(new ConfigOption[] { new ArrayValue(date.Value) })), PathSegments.PlanItemIDColumn });
            }
            else
            {
                versionPath = new Path(new ConfigOption[] { PathSegments.ActualPlanItemColumn, PathSegments.PlanItemIDColumn });
            }
            // Both a null array and an empty array fall through to the plain version comparison
            // below.
            if (itemGuids != null && itemGuids.Length != 0)
            {
                DataRequest subquery = GetPlanItemSubquery();
                ((DependencyBuilder)subquery.Condition).Add(new BinaryExpression(PathSegments.PlanColumn, new ArrayValue(itemGuids), OperatorKind.In));
                // With no explicit date, the subquery is evaluated at the current synced time.
                DateTime actualDate = date ?? ConfigDefaults.GetSyncedTime();
                // Compares the item id against a function call built from the GUID-restricted
                // subquery, its evaluation date and the version path.
                conditions.Add(new BinaryExpression(new Path(PathSegments.PlanItemIDColumn), new FunctionCall(new ExpressionList(new ConfigOption[] { new CallNode(new ExpressionList(new ConfigOption[] { subquery, new ArrayValue(actualDate) })), versionPath }))));
            }
            else
            {
                // Without GUIDs, the item id is compared directly to the actual version id.
                conditions.Add(new BinaryExpression(new Path(PathSegments.PlanItemIDColumn), versionPath));
            }
            // Conditions are nested as one child of the result rather than added item by item.
            result.Add(conditions);
            return result;
        }

        /// <summary>
        /// The cached template is built only on the first call. Every call returns a clone, so
        /// BuildItemFilter can add its GUID condition without changing the template.
        /// </summary>
        private static DataRequest GetPlanItemSubquery()
        {
            if (PlanItemSubquery == null)
            {
                DataRequest request = EntityRecord.CreateQuery("FIES.PLAN_ITEM", new Path(PathSegments.ActualPlanItemColumn)).Definition.Body as DataRequest;
                if (request != null)
                {
                    // Clones the definition body so that removing criteria below does not alter
                    // the shared query definition.
                    PlanItemSubquery = (DataRequest)((Lexem)request).Clone();
                    DependencyBuilder criteria = (DependencyBuilder)PlanItemSubquery.Condition;
                    for (int index = 0; index < criteria.Items.Count; index++)
                    {
                        BinaryExpression binary = criteria.Items[index] as BinaryExpression;
                        if (binary != null)
                        {
                            Path left = binary.Left as Path;
                            // Removes only the first criterion on the plan's document date and
                            // then stops. Other criteria are kept unchanged.
                            if (left != null && left == new Path(PathSegments.PlanColumn, ItemNames.DocumentDateColumn))
                            {
                                criteria.Items.RemoveAt(index--);
                                break;
                            }
                        }
                    }
                }
                // Reached when the definition body is not a DataRequest. Because the template
                // stays null, a later call tries to build it again.
                if (PlanItemSubquery == null)
                {
                    throw new Exception("Не удалось сформировать подзапрос для получения списка Записей плана");
                }
            }
            return (DataRequest)((Lexem)PlanItemSubquery).Clone();
        }
    }
}
