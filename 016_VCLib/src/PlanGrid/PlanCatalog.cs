using System;
using System.Collections.Generic;
using System.Linq;
using Collections2;
using DataObjects;
using EntityFactories;
using NodeFlags;
using NodeInterop;

namespace PlanGrid
{
    /// <summary>
    /// What the plan grid (PlanEditor.PlanGridForm) reads about plans: the fill methods, the sections
    /// the items of a data object are grouped by (and the link columns that hold them), the choices
    /// of a section and the parameters an item needs a value for.
    /// </summary>
    public static class PlanCatalog
    {
        /// <summary>How NormalizeKeys gives the records of a row of section values: by key or by text.</summary>
        public enum KeyMode
        {
            Ids,
            Labels
        }

        private static List<FillMethod> fillMethods;

        /// <summary>The data name a record class of the plan is registered for.</summary>
        private static string DataNameOf(Type type)
        {
            string name = AppContext.GetInstance().FindDataName(type);
            if (name == null)
                throw new InvalidOperationException("No data object is registered for " + type.Name + ".");
            return name;
        }

        /// <summary>The fill methods (read once), in the order they are stored.</summary>
        public static List<FillMethod> GetFillMethods()
        {
            if (fillMethods == null)
                fillMethods = new EntityQuery(DataNameOf(typeof(FillMethod))).Execute().Cast<FillMethod>().ToList();
            return fillMethods;
        }

        /// <summary>The link column of the data object that holds the values of the section (null: it has none).</summary>
        private static FieldDefinition FindSectionColumn(ObjectDefinition definition, SectionDefinition section)
        {
            EntityRecord kind = section.GetEntityKind();
            if (kind == null)
                return null;
            string target = AccountState.GetDefinition(Convert.ToInt32(kind.PrimaryKey)).Name;
            return definition.Fields.FirstOrDefault(f => f.Kind == FieldKind.Link && string.Equals(f.Target, target, StringComparison.OrdinalIgnoreCase));
        }

        /// <summary>The link column of the data object with the given number that holds the section's values.</summary>
    public static ArgumentList GetSectionPath(int classId, SectionDefinition section)
    {
        FieldDefinition column = FindSectionColumn(AccountState.GetDefinition(classId), section);
        if (column == null)
            throw new InvalidOperationException("The data object " + classId + " has no column of the section " + section.GetCaption().GetText() + ".");
        return new ArgumentList(new NodeKinds.BindingMode(column.Name));
    }

    /// <summary>The sections of the data object with the given number (those it has a link column for), by key, in their order.</summary>
        public static Dictionary<Guid, SectionDefinition> GetSectionsById(int classId)
        {
            var result = new Dictionary<Guid, SectionDefinition>();
            foreach (SectionDefinition section in GetSections(classId))
                result[section.GetKeyRef().GetGuid()] = section;
            return result;
        }

        /// <summary>The sections of the data object with the given number, by their order number.</summary>
        public static Dictionary<int, SectionDefinition> GetSectionsByOrder(int classId)
        {
            var result = new Dictionary<int, SectionDefinition>();
            foreach (SectionDefinition section in GetSections(classId))
                result[section.GetOrder().GetNumber()] = section;
            return result;
        }

        private static List<SectionDefinition> GetSections(int classId)
        {
            ObjectDefinition definition = AccountState.GetDefinition(classId);
            return new EntityQuery(DataNameOf(typeof(SectionDefinition))).Execute().Cast<SectionDefinition>()
                .Where(s => FindSectionColumn(definition, s) != null)
                .OrderBy(s => s.GetOrder().GetNumber())
                .ToList();
        }

        /// <summary>The link columns of the data object that hold its section values, one a section, in the sections' order.</summary>
        public static IndexProvider GetIndexProvider(int classId)
        {
            ObjectDefinition definition = AccountState.GetDefinition(classId);
            var columns = new IndexProvider();
            foreach (SectionDefinition section in GetSections(classId))
                columns.AddColumn(new ArgumentList(new NodeKinds.BindingMode(FindSectionColumn(definition, section).Name)));
            return columns;
        }

        /// <summary>The key that reads a record of the data object whole (its columns).</summary>
        public static ArgumentValue GetEntityType(int classId)
        {
            AccountState.GetDefinition(classId);
            return NodeKinds.BindingMode.Everything;
        }

        /// <summary>
        /// A row of section values as keys (Ids: a record gives its key) or as texts (Labels: a
        /// record gives its text); null stays null. The row is changed in place and returned.
        /// </summary>
        public static object[] NormalizeKeys(object[] values, KeyMode mode)
        {
            for (int i = 0; i < values.Length; i++)
            {
                var record = values[i] as EntityRecord;
                if (record == null)
                    continue;
                values[i] = mode == KeyMode.Ids ? record.PrimaryKey : (object)record.GetDisplayText();
            }
            return values;
        }

        /// <summary>
        /// The records a section may take in the records of the data object whose other section
        /// values are the selected ones (a null selection matches any value), each once.
        /// </summary>
        public static EntityCollection GetSectionChoices(int classId, object[] selectedIds, Guid sectionId)
        {
            ObjectDefinition definition = AccountState.GetDefinition(classId);
            List<SectionDefinition> sections = GetSections(classId);
            var filter = new FilterBuilder();
            ArgumentList target = null;
            for (int i = 0; i < sections.Count; i++)
            {
                var column = new ArgumentList(new NodeKinds.BindingMode(FindSectionColumn(definition, sections[i]).Name));
                if (sections[i].GetKeyRef().GetGuid() == sectionId)
                    target = column;
                else if (i < selectedIds.Length && selectedIds[i] != null)
                    filter.Add(new CommandBinding(column, new ValueHolder(selectedIds[i])));
            }
            var choices = new EntityCollection();
            if (target == null)
                return choices;
            foreach (EntityRecord record in new EntityQuery(definition.Name, filter).Execute())
            {
                var value = target.GetValue(record) as EntityRecord;
                if (value != null && !choices.Exists(c => EntityRecord.AreEqual(c, value)))
                    choices.Add(value);
            }
            return choices;
        }

        /// <summary>The condition on the records a section of the item may take: those found with the item's other section values.</summary>
        public static App.Contexts.NavigationContext GetHiddenFilter(PlanMonthRecord item, Guid sectionId)
        {
            int classId = item.GetKind();
            object[] values = NormalizeKeys((object[])((App.Contexts.NavigationContext)GetIndexProvider(classId)).Evaluate(item, null), KeyMode.Ids);
            var keys = new System.Collections.ArrayList();
            foreach (EntityRecord choice in GetSectionChoices(classId, values, sectionId))
                keys.Add(choice.PrimaryKey);
            var filter = new FilterBuilder();
            filter.Add(new CommandBinding(AccountState.KeyColumn, new ValueHolder(keys), CompareOperator.In));
            return filter;
        }

        /// <summary>
        /// The parameters the item needs a value for: those of the rules of its plan's period and
        /// plan (as the plan grid loads them) whose section values match the item's (a null on
        /// either side matches), each once; with withEmpty, also those of requirements that have
        /// no amount (none: the item's plan has no period or plan).
        /// </summary>
        public static List<PlanParameter> GetRequiredParameters(PlanMonthRecord item, bool withEmpty)
        {
            var result = new List<PlanParameter>();
            // The plan record the item belongs to: the item's link to the plans' data object (540).
            string planName = AccountState.GetDefinition(540).Name;
            FieldDefinition planLink = item.Description.Fields.FirstOrDefault(f => f.Kind == FieldKind.Link && string.Equals(f.Target, planName, StringComparison.OrdinalIgnoreCase));
            var model = planLink == null ? null : item.GetFields()[planLink.Name].Value as ActionSource;
            if (model == null || model.GetPeriod() == null || model.GetPlan() == null)
                return result;
            IndexProvider ruleIndex = GetIndexProvider(546);
            object[] itemKeys = NormalizeKeys((object[])((App.Contexts.NavigationContext)GetIndexProvider(item.GetKind())).Evaluate(item, null), KeyMode.Ids);
            var query = new EntityQuery(AccountState.GetDefinition(546).Name);
            var filter = new FilterBuilder();
            filter.Add(new CommandBinding(PlanFilterRule.PeriodField, new ValueHolder(model.GetPeriod())));
            filter.Add(new CommandBinding(PlanFilterRule.PlanField, new ValueHolder(model.GetPlan())));
            query.Filter = filter;
            foreach (PlanFilterRule rule in query.Execute())
            {
                object[] ruleKeys = NormalizeKeys((object[])((App.Contexts.NavigationContext)ruleIndex).Evaluate(rule, null), KeyMode.Ids);
                bool matches = true;
                for (int i = 0; i < ruleKeys.Length && i < itemKeys.Length; i++)
                    if (ruleKeys[i] != null && itemKeys[i] != null && !ruleKeys[i].Equals(itemKeys[i]))
                        matches = false;
                if (!matches)
                    continue;
                foreach (RuleRequirement requirement in rule.GetRequirements())
                {
                    PlanParameter parameter = requirement.GetParameter();
                    if (parameter == null || (!withEmpty && requirement.GetAmount().IsNull()))
                        continue;
                    if (!result.Exists(p => EntityRecord.AreEqual(p, parameter)))
                        result.Add(parameter);
                }
            }
            return result;
        }
    }
}
