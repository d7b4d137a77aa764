/*
 * Reads plan sections and their column paths from per-section caches, filters them by dependency
 * type and visibility bits, and builds expression trees that restrict dependency-settings rows.
 * GetItemsFiltered and GetPathsById apply the same filter. Each calls LoadSections for an unknown
 * section id before reading the ItemsByIdAndGuid and pathsByGuid caches. BuildLexemById pairs the
 * filtered items, in enumeration order, with a positional Params array, and BuildLexemForItem
 * fills that array by evaluating the same filtered paths against a record. ApplyDependencies
 * narrows the settings rows to those matching a record and fills each empty field whose value is
 * left unambiguous.
 */
namespace Fies.Planning
{
    using DataObjects;
    using PriteTra.Expression;
    using Fies.Organizations;
    using System;
    using System.Collections;
    using System.Collections.Generic;
    using System.Linq;
    using Contracts;
    using Fies.PlanPeriods;
    using SectionDependSettings;
    using Staffing.Dictionaries;
    using Record = EntityFactories.EntityRecord;
    using Section = PlanSections.PlanItem;

    public static partial class PeriodCache
    {
        /// <summary>
        /// Returns the items of one section. With includeUndefinedDependency set, only items whose
        /// dependency type is 0 are kept. A non-zero basedRelation also keeps only items whose
        /// visibility flags share at least one bit with it. With neither option, the cached
        /// dictionary is returned as is.
        /// </summary>
        public static Dictionary<Guid, Section> GetItemsFiltered(int expressionObject, bool includeUndefinedDependency = false, ItemFlags basedRelation = ItemFlags.None)
        {
            // A miss triggers LoadSections. The indexers below throw KeyNotFoundException if that
            // call did not store the id.
            if (!ItemsByIdAndGuid.ContainsKey(expressionObject))
                LoadSections(expressionObject, false, ItemFlags.None);

            if (includeUndefinedDependency)
            {
                var filtered = new Dictionary<Guid, Section>();
                foreach (var p in ItemsByIdAndGuid[expressionObject])
                {
                    if (p.Value.SectionDependType().AsInt() == 0)
                    {
                        // Bit test example: basedRelation 0b0100 keeps an item flagged 0b0110 (AND
                        // gives 0b0100) and drops one flagged 0b0011 (AND gives 0).
                        if ((int)basedRelation == 0 || (p.Value.VisibilityFlags().AsInt() & (int)basedRelation) != 0)
                            filtered.Add(p.Key, p.Value);
                    }
                }

                return filtered;
            }

            if ((int)basedRelation != 0)
            {
                var flagged = new Dictionary<Guid, Section>();
                foreach (var p in ItemsByIdAndGuid[expressionObject])
                {
                    if ((p.Value.VisibilityFlags().AsInt() & (int)basedRelation) != 0)
                        flagged.Add(p.Key, p.Value);
                }

                return flagged;
            }

            // The unfiltered case hands back the same dictionary instance held in the cache, not a
            // new one.
            return ItemsByIdAndGuid[expressionObject];
        }

        public static Dictionary<Guid, Path> GetPathsByName(string expressionObjectName, bool includeUndefinedDependency = false, ItemFlags basedRelation = ItemFlags.None)
        {
            // Resolves the section name to its numeric id and applies the same filter as
            // GetPathsById.
            return GetPathsById(Record.GetSectionByName(expressionObjectName).GetId(), includeUndefinedDependency, basedRelation);
        }

        public static Dictionary<Guid, Path> GetPathsById(int expressionObject, bool includeUndefinedDependency = false, ItemFlags basedRelation = ItemFlags.None)
        {
            // The presence check uses pathsByGuid, but the filtered branches enumerate
            // ItemsByIdAndGuid, so LoadSections must fill both caches for the id.
            if (!pathsByGuid.ContainsKey(expressionObject))
                LoadSections(expressionObject, false, ItemFlags.None);

            if (includeUndefinedDependency)
            {
                var filtered = new Dictionary<Guid, Path>();
                foreach (var p in ItemsByIdAndGuid[expressionObject])
                {
                    if (p.Value.SectionDependType().AsInt() == 0)
                    {
                        if ((int)basedRelation == 0 || (p.Value.VisibilityFlags().AsInt() & (int)basedRelation) != 0)
                            filtered.Add(p.Key, pathsByGuid[expressionObject][p.Key]);
                    }
                }

                return filtered;
            }

            if ((int)basedRelation != 0)
            {
                var flagged = new Dictionary<Guid, Path>();
                foreach (var p in ItemsByIdAndGuid[expressionObject])
                {
                    if ((p.Value.VisibilityFlags().AsInt() & (int)basedRelation) != 0)
                        flagged.Add(p.Key, pathsByGuid[expressionObject][p.Key]);
                }

                return flagged;
            }

            return pathsByGuid[expressionObject];
        }

        public static Lexem BuildItemLexem(string name,
                                           object[] Params,
                                           Guid relationId,
                                           AccountInfo account,
                                           PlanContext context,
                                           bool includeUndefinedDependency = false,
                                           ItemFlags basedRelation = ItemFlags.None)
        {
            return BuildLexemById(Record.GetSectionByName(name).GetId(),
                                  Params,
                                  relationId,
                                  account,
                                  context,
                                  includeUndefinedDependency,
                                  basedRelation);
        }

        public static Lexem BuildLexemById(int expressionObject,
                                           object[] Params,
                                           Guid relationId,
                                           AccountInfo account,
                                           PlanContext context,
                                           bool includeUndefinedDependency = false,
                                           ItemFlags basedRelation = ItemFlags.None)
        {
            // The filter here must match the one used to build Params, because Params is read by
            // position against this dictionary's enumeration.
            var relationsHash = GetItemsFiltered(expressionObject, includeUndefinedDependency, basedRelation);

            // Throws KeyNotFoundException when relationId is absent or was removed by the filter.
            var relation = relationsHash[relationId];

            if (relation.SectionDependType().AsInt() == 0)
            {
                // The entity's PrimaryKey is used as a definition id, and that definition's
                // primary-key column names both sides of the correlation below.
                var table = Record.GetDefinition((int)((Record)relation.Entities()).PrimaryKey);
                // Settings paths are looked up by the same relation Guids as the items, so each
                // relation Guid must also exist among the settings section's paths.
                var relations = GetPathsByName("CALDANIX.SECTION_DEPEND_SETTINGS", includeUndefinedDependency, basedRelation);

                var section = new DependencyBuilder();
                var command = new QueryCommand();
                command.SetSource("CALDANIX.SECTION_DEPEND_SETTINGS");
                var query = new DependencyBuilder();
                // OwnerQueryLevel 1 makes the right-hand column refer to the enclosing query. This
                // ties each settings row to the outer row's primary key.
                query.Add(new BinaryExpression(
                    new Path(relations[relationId][0], new PathSegment(((IMonthValue)table.GetPrimaryKey()).GetColumnName())),
                    new Path(new PathSegment(((IMonthValue)table.GetPrimaryKey()).GetColumnName())) { OwnerQueryLevel = 1 }));

                if (context != null)
                    query.Add(DependencyResolver.BuildFilterForPeriod(context));

                // i advances for every item, including skipped ones, so Params must have at least
                // as many slots as relationsHash has entries or the indexer throws.
                var i = 0;
                foreach (var p in relationsHash)
                {
                    // A null slot adds no condition. For example, with three items and Params {a,
                    // null, c}, only the first and third add equality tests, and those only if
                    // their dependency type is 0.
                    if (Params[i] != null && p.Value.SectionDependType().AsInt() == 0)
                    {
                        query.Add(new BinaryExpression(
                            new Path(relations[p.Key]),
                            new ItemReference(p.Value.Entities().GetName(), Params[i], (string)null)));
                    }

                    i++;
                }

                command.Condition = query;
                section.Add(command);

                if (context != null)
                {
                    // Keeps settings whose start year is at or before the context year. With the
                    // group below, it also requires the end to be open or to fall in or after that
                    // year, so the setting overlaps the context year.
                    var nested = new ExpressionList();
                    nested.Add(new ArrayValue((object)"Year"));
                    nested.Add(new Path(DictionaryBaseEntity.DateBeginKey));
                    section.Add(new BinaryExpression(
                        new ListValue(nested),
                        new ArrayValue((object)context.Year.AsInt()),
                        OperatorKind.LessOrEqual));

                    // An Or group, so a row passes with either a null end date or an end year at
                    // or after the context year.
                    var nested1 = new DependencyBuilder(QueryOperator.Or);
                    nested1.Add(new BinaryExpression(
                        new Path(DictionaryBaseEntity.DateEndKey),
                        new ArrayValue((ArrayValue)null)));

                    var endYear = new ExpressionList();
                    endYear.Add(new ArrayValue((object)"Year"));
                    endYear.Add(new Path(DictionaryBaseEntity.DateEndKey));
                    nested1.Add(new BinaryExpression(
                        new ListValue(endYear),
                        new ArrayValue((object)context.Year.AsInt()),
                        OperatorKind.GreaterOrEqual));

                    section.Add(nested1);
                }

                return section;
            }

            // Needs a filter text, an attribute list and an account. If any is missing, the method
            // falls through to an empty builder.
            if (!relation.SectionDependencyFilter().IsEmpty() && !relation.MoAttributes().IsEmpty() && account != null)
            {
                // The parsed paths are set as the account's attributes before they are evaluated
                // below. The security check is turned off on the account and is not turned back on
                // before returning.
                var paths = ExpressionHelper.ParsePaths(relation.MoAttributes().GetText());
                ((Record)account).SetAttributes(new AttributeSet(paths));
                ((Record)account).SetSecurityCheck(false);

                // The first list element is the parsed filter, followed by one evaluated account
                // value per attribute path in parse order. The CallNode wraps the whole list.
                var aq = new ExpressionList();
                aq.Add(ExpressionHelper.Parse(relation.SectionDependencyFilter().GetText()));
                foreach (Path ext in paths)
                {
                    aq.Add(new ArrayValue((object)Lexem.AsValue(ext.Evaluate(account, null))));
                }

                return new CallNode(aq);
            }

            // An empty builder that carries no conditions.
            return new DependencyBuilder();
        }

        public static Lexem BuildLexemForItem(Record item,
                                              Guid relationId,
                                              AccountInfo account,
                                              PlanContext context,
                                              bool includeUndefinedDependency = false,
                                              ItemFlags basedRelation = ItemFlags.None)
        {
            // A null item yields null instead of an expression.
            if (item != null)
            {
                var values = new ExpressionList();
                foreach (var p in GetPathsById(item.GetObjectIndex(), includeUndefinedDependency, basedRelation))
                {
                    // The requested relation's own slot gets a null-valued entry instead of its
                    // path, which keeps later positions aligned while adding no condition for it.
                    if (p.Key == relationId)
                        values.Add(new ArrayValue((ArrayValue)null));
                    else
                        values.Add(p.Value);
                }

                // The evaluated values become Params for BuildLexemById. Both use the same
                // includeUndefinedDependency and basedRelation, so the two orders line up.
                var Params = ResolveValues((object[])values.Evaluate(item, null), ObjectArrayConverter.Default);
                return BuildLexemById(item.GetObjectIndex(), Params, relationId, account, context, includeUndefinedDependency, basedRelation);
            }

            return null;
        }

        public static void ApplyDependencies(PlanContext context, Record parent, Record target, Path excluded)
        {
            // parent is only checked for null and is otherwise unused.
            if (parent != null)
            {
                var dependency = new DependencyContext();
                var paths = GetPathsById(target.Description.GetId(), false, ItemFlags.None);
                IEnumerable settings = GetSectionSettings(context);
                // Shared by every match and check object so they can resolve settings columns by
                // the target's path Guids.
                dependency.PathsById = GetPathsById(Record.GetSectionByName("CALDANIX.SECTION_DEPEND_SETTINGS").GetId(), false, ItemFlags.None);

                foreach (var entry in paths)
                {
                    var match = new DependencyMatch();
                    match.Paths = dependency;
                    match.Pair = entry;
                    match.Value = target.GetFieldValue(match.Pair.Value);
                    // Each Where is added lazily and uses the value read here, so fields filled in
                    // the second loop do not narrow the settings further.
                    if (match.Value != null)
                        settings = settings.Cast<Record>().Where(match.ValueMatches);
                }

                foreach (var entry in paths)
                {
                    var check = new DuplicateCheck();
                    check.Paths = dependency;
                    check.Pair = entry;
                    // Only empty fields are filled, and the excluded path is skipped.
                    if (check.Pair.Value != excluded && target.GetFieldValue(check.Pair.Value) == null)
                    {
                        // Groups the narrowed settings by this column's value. For example, if
                        // matching rows hold {y, y}, there is one group and the field becomes y.
                        // If they hold {y, z}, there are two groups and the field stays empty.
                        var candidates = settings.Cast<Record>()
                                                 .GroupBy<Record, object>(check.GetPathValue)
                                                 .Select<IGrouping<object, Record>, object>(DelegateCache.Instance.SelectGroupKey2)
                                                 .ToList();
                        if (candidates.Count == 1)
                            target.SetFieldValue(check.Pair.Value, candidates[0]);
                    }
                }
            }
        }

        /// <summary>
        /// Distinct read query over plan items, using the filter from BuildItemFilter.
        /// </summary>
        public static DataQuery CreatePlanItemRequest(PlanContext context, AccountInfo account, DateTime? date = null, Guid[] ids = null)
        {
            return new DataQuery("CALDANIX.PLAN_ITEM", BuildItemFilter(context, account, date, ids)) { IsDistinct = true };
        }

        /// <summary>
        /// Same filter as CreatePlanItemRequest, wrapped in a DataRequest without the distinct
        /// flag.
        /// </summary>
        public static DataRequest CreatePlanItemCommand(PlanContext context, AccountInfo account, DateTime? date = null, Guid[] ids = null)
        {
            return new DataRequest("CALDANIX.PLAN_ITEM", BuildItemFilter(context, account, date, ids));
        }
    }
}
