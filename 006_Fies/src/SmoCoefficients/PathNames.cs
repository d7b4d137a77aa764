/*
 * A persistent record stored under the data name "FIES.SMO_COEF_GROUP" that exposes typed
 * accessors over its field collection, including a child set of month-value rows.
 * GetRequiredAttributes widens the attributes requested in a role context so the child rows arrive
 * with their month columns and parameter paths. Validate runs the base and child checks first. If
 * they pass, it groups the child rows by their parameter values and checks for a default group,
 * equal group sizes, matching SMO sets and month columns that sum to 100.
 */
namespace SmoCoefficients
{
    using System;
    using System.Runtime.Serialization;
    using System.Collections.Generic;
    using System.Linq;
    using PriteTra.Expression;
    using App.Records;
    using DataObjects;
    using DataAccess;
    using EntityFactories;
    using KeyFields;
    using TimeFields;
    using TextFields;
    using Schema;
    using CompositeKeys;
    using Fies.Organizations;
    using Fies.PlanPeriods;
    using Fies.Planning;
    using Fies.Smo.CoefMonthValues;
    using MonthValue = DataObjects.FieldDefinition;
    using Contracts;


    [Serializable]
    public class PathNames : PersistentRecord
    {
        /// <summary>
        /// The public constructor fixes the data name; subclasses can pass their own through the
        /// protected overload.
        /// </summary>
        public PathNames() : base("FIES.SMO_COEF_GROUP") { }
        protected PathNames(string DataName) : base(DataName) { }
        protected PathNames(ObjectDefinition od, DataContext apartment, object pkValue) : base(od, apartment, pkValue) { }
        protected PathNames(SerializationInfo info, StreamingContext context) : base(info, context) { }

        // Interanl constructors
        protected override EntityRecord CreateInstance(ObjectDefinition a, DataContext b, object c) { return new PathNames(a, b, c); }        
        /// <summary>
        /// Passing the current data name keeps an empty copy bound to the same data name as this
        /// instance, including in subclasses.
        /// </summary>
        protected override EntityRecord CreateEmpty() { return new PathNames(base.GetDataName()); }

        // Attributes
        public static readonly FieldDescriptor SmoCoefGroupIdField = new FieldDescriptor("SmoCoefGroupID");
        public static readonly FieldDescriptor DateStartField = new FieldDescriptor("DateStart");
        public static readonly FieldDescriptor CommentField = new FieldDescriptor("Comment");
        public static readonly FieldDescriptor MoField = new FieldDescriptor("Mo");
        public static readonly FieldDescriptor PlanPeriodField = new FieldDescriptor("PlanPeriod");
        public static readonly FieldDescriptor MonthValuesField = new FieldDescriptor("SmoCoefMonthValues");

        // Attribute accessors
        public IdField SmoCoefGroupId()
        {
            return (IdField)base.GetFields()["SmoCoefGroupID"];
        }

        public DateTimeField DateStart()
        {
            return (DateTimeField)base.GetFields()["DateStart"];
        }

        public FolderRef Comment()
        {
            return (FolderRef)base.GetFields()["Comment"];
        }

        /// <summary>
        /// Mo and PlanPeriod return the field's Value cast to the referenced type, while the
        /// accessors above return the field object itself.
        /// </summary>
        public AccountInfo Mo()
        {
            return (AccountInfo)base.GetFields()["Mo"].Value;
        }

        public void SetMo(AccountInfo value)
        {
            base.GetFields()["Mo"].SetValue(value);
        }

        public PlanContext PlanPeriod()
        {
            return (PlanContext)base.GetFields()["PlanPeriod"].Value;
        }

        public void SetPlanPeriod(PlanContext value)
        {
            base.GetFields()["PlanPeriod"].SetValue(value);
        }

        public PlanValueSmoSet MonthValues()
        {
            return (PlanValueSmoSet)base.GetFields()["SmoCoefMonthValues"];
        }

        public override AttributeSet GetRequiredAttributes(AttributeContext a)
        {
            AttributeSet required = base.GetRequiredAttributes(a);
            if (a is RoleContext)
            {
                // Month columns, parameter paths and the child type's own required paths are added
                // to the subset for the month-values path; required itself is what the method
                // returns.
                AttributeSet attributes = required.GetSubset(new Path(PathNames.MonthValuesField));
                foreach (KeyValuePair<string, FieldDescriptor> kv in PeriodCache.MonthKeysByCode())
                {
                    attributes.Add(kv.Value);
                }
                foreach (Path p in PeriodCache.GetParameterPaths("FIES.SMO_COEF_GROUP", false, PeriodCache.ItemFlags.None)) { attributes.AddPath(p); }
                attributes.AddPaths(EntityRecord.GetRequiredAttributesFor("FIES.SMO_COEF_MONTH_VALUES", a).Paths);
            }
            return required;
        }

        protected override RuleSet Validate(RoleContext a)
        {
            ItemPathList paths;
            RuleSet result = base.Validate(a);
            base.ValidateChildren(a, PathNames.MonthValuesField, result);
            // Stops at the first layer of errors, so the cross-row checks below only run once the
            // record and each child row pass on their own.
            if (result.Count > 0)
            {
                return result;
            }
            paths = PeriodCache.GetParameterPaths("FIES.SMO_COEF_GROUP", false, PeriodCache.ItemFlags.None);
            // Each row's key holds one value per parameter path, passed through ResolveValues. For
            // example, two paths give a two-element composite key, and rows with equal keys share
            // a group.
            IEnumerable<IGrouping<CompositeKey, PeriodFields>> groups = this.MonthValues().OfType<PeriodFields>().GroupBy(m =>
            {
                object[] keys = new object[paths.Count];
                for (int i = 0; i < paths.Count; i++)
                {
                    keys[i] = m.GetFieldValue(paths[i]);
                }
                PeriodCache.ResolveValues(keys, PeriodCache.ObjectArrayConverter.Default);
                return new CompositeKey(keys);
            });
            // The default group is the one whose key values are all null. With no child rows there
            // are no groups, so this error is raised.
            if (!groups.Any(m => !m.Key.GetKeys().Any(k => k != null)))
            {
                result.AddError(this, PathNames.MonthValuesField, "Нет настроек распределения по умолчанию!");
            }
            // Groups are bucketed by row count, so sizes 3, 3 and 2 give two buckets and an error.
            if (groups.GroupBy(m => m.Count()).Count() > 1)
            {
                result.AddError(this, PathNames.MonthValuesField, "Во всех группах должно быть одинаковое число СМО.");
            }
            IEnumerable<IGrouping<object, PeriodFields>> mo = this.MonthValues().OfType<PeriodFields>().GroupBy<PeriodFields, object>(i => i.SmoValue.PrimaryKey);
            // Each group's join yields one match per row, so this compares group size to the
            // number of distinct SMO keys overall. For example, groups {A,B} and {A,C} have 2 rows
            // each against 3 distinct keys, which is an error.
            if (groups.Any(m => m.Join<PeriodFields, object, object, PeriodFields>(mo.Select(g => g.Key), fm => fm.SmoValue.PrimaryKey, k => k, (p1, p2) => p1).Count() != mo.Count()))
            {
                result.AddError(this, PathNames.MonthValuesField, "Во всех группах должен быть идентичный набор СМО.");
            }
            foreach (IGrouping<CompositeKey, PeriodFields> listByMo in groups)
            {
                // Any stops at the first month column whose sum over the group is not exactly 100,
                // and the break then ends the outer loop, so at most one sum error is added.
                if (PeriodCache.MonthKeysByCode().Any(
                    k =>
                    {
                        Decimal i = 0;
                        foreach (PeriodFields t in listByMo) { i += (decimal)t.GetFieldValue(k.Value); }
                        if (i == 100) { return false; }
                        // The column's display name is looked up by code; if no match is found,
                        // the message leaves out the column part.
                        MonthValue field = PeriodCache.MonthValues().FirstOrDefault(p => ((IMonthValue)p).Name == k.Key);
                        result.AddError(this, PathNames.MonthValuesField, String.Format("В детальной настройке процентов годовая сумма не равна 100{0}", field == null ? string.Empty : String.Format(" в колонке \"{0}\"", ((IMonthValue)field).GetDisplayName())));
                        return true;
                    })
                    )
                {
                    break;
                }
            }
            return result;
        }
    }
}
