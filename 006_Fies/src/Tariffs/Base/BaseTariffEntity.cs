/*
 * A record for the data name FIES.BASE_TARIFF. It holds a tariff amount, begin and end dates, an
 * integer priority, a custom condition, a name, a coefficient lexem reference and a
 * PlanValueSmoSet of tariff dependency settings. Field accessors read from the base field map. The
 * settings field is also wired into two base-class hooks: required-attribute collection and
 * validation. In a RoleContext, the attributes required for FIES.TARIFF_DEPENDECY_SETTING records
 * are added under the settings path. Validate runs the base rules and then validates the child
 * settings into the same rule set.
 */
namespace Tariffs.Base
{
    using System;
    using System.Runtime.CompilerServices;
    using System.Runtime.Serialization;
    using VCLib.Common;

    [Serializable]
    public class BaseTariffEntity : App.Records.PersistentRecord
    {
        public static readonly Schema.FieldDescriptor BaseTariffIdKey = new Schema.FieldDescriptor("BaseTariffID");
        public static readonly Schema.FieldDescriptor TariffKey = new Schema.FieldDescriptor("Tariff");
        public static readonly Schema.FieldDescriptor BeginDateKey = new Schema.FieldDescriptor("DateBegin");
        public static readonly Schema.FieldDescriptor EndDateKey = new Schema.FieldDescriptor("DateEnd");
        public static readonly Schema.FieldDescriptor PriorityKey = new Schema.FieldDescriptor("Priority");
        public static readonly Schema.FieldDescriptor CustomConditionKey = new Schema.FieldDescriptor("CustomCondition");
        public static readonly Schema.FieldDescriptor BaseTariffNameKey = new Schema.FieldDescriptor("Name");
        public static readonly Schema.FieldDescriptor CoefficientLexemeKey = new Schema.FieldDescriptor("CoefficientLexem");
        /// <summary>
        /// Both overrides reach this field through this descriptor, while the
        /// TariffDependencySettings accessor uses the literal key, so the descriptor string and
        /// that literal must stay equal.
        /// </summary>
        public static readonly Schema.FieldDescriptor TariffDependencySettingsKey = new Schema.FieldDescriptor("TariffDependecySettings");

        public BaseTariffEntity() : base("FIES.BASE_TARIFF")
        {
        }

        protected BaseTariffEntity(string DataName) : base(DataName)
        {
        }

        protected BaseTariffEntity(DataObjects.ObjectDefinition od, DataAccess.DataContext apartment, object pkValue) : base(od, apartment, pkValue)
        {
        }

        protected BaseTariffEntity(SerializationInfo info, StreamingContext context) : base(info, context)
        {
        }

        protected override EntityFactories.EntityRecord CreateInstance(DataObjects.ObjectDefinition definition, DataAccess.DataContext context, object key)
        {
            return new BaseTariffEntity(definition, context, key);
        }

        protected override EntityFactories.EntityRecord CreateEmpty()
        {
            return new BaseTariffEntity(base.GetDataName());
        }

        [SpecialName]
        public KeyFields.IdField BaseTariffId()
        {
            return (KeyFields.IdField) base.GetFieldMap()["BaseTariffID"];
        }

        /// <summary>
        /// Tariff is cast directly from the field-map entry, not from its Value, so callers get the
        /// Amount field object itself.
        /// </summary>
        [SpecialName]
        public Amount AssignedTariff()
        {
            return (Amount) base.GetFieldMap()["Tariff"];
        }

        [SpecialName]
        public TimeFields.DateTimeField BeginDate()
        {
            return (TimeFields.DateTimeField) base.GetFieldMap()["DateBegin"];
        }

        [SpecialName]
        public TimeFields.DateTimeField EndDate()
        {
            return (TimeFields.DateTimeField) base.GetFieldMap()["DateEnd"];
        }

        [SpecialName]
        public Fields.IntegerField BaseTariffPriority()
        {
            return (Fields.IntegerField) base.GetFieldMap()["Priority"];
        }

        [SpecialName]
        public TextFields.FolderRef CustomCondition()
        {
            return (TextFields.FolderRef) base.GetFieldMap()["CustomCondition"];
        }

        [SpecialName]
        public TextFields.FolderRef BaseTariffName()
        {
            return (TextFields.FolderRef) base.GetFieldMap()["Name"];
        }

        [SpecialName]
        public Fies.CoefficientLexems.CoefficientLexemEntity CoefficientLexeme()
        {
            return (Fies.CoefficientLexems.CoefficientLexemEntity) base.GetFieldMap()["CoefficientLexem"].Value;
        }

        [SpecialName]
        public void SetCoefficientLexeme(Fies.CoefficientLexems.CoefficientLexemEntity value)
        {
            base.GetFieldMap()["CoefficientLexem"].SetValue(value);
        }

        [SpecialName]
        public PlanValueSmoSet TariffDependencySettings()
        {
            return (PlanValueSmoSet) base.GetFieldMap()["TariffDependecySettings"];
        }

        /// <summary>
        /// This starts from the set the base returns and adds to it only for a RoleContext. Any
        /// other context gets exactly what the base produced.
        /// </summary>
        public override AttributeSet GetRequiredAttributes(AttributeContext context)
        {
            AttributeSet attributes = base.GetRequiredAttributes(context);
            if (context is RoleContext)
            {
                // GetSubset selects the attributes under the settings path. AddPaths then appends
                // the paths required for FIES.TARIFF_DEPENDECY_SETTING in this same context, so
                // the child requirements are attached beneath the parent field.
                attributes.GetSubset(new PriteTra.Expression.Path(TariffDependencySettingsKey)).AddPaths(EntityFactories.EntityRecord.GetRequiredAttributesFor
                    ("FIES.TARIFF_DEPENDECY_SETTING", context).Paths);
            }
            return attributes;
        }

        protected override RuleSet Validate(RoleContext context)
        {
            // The base rules come first. ValidateChildren then adds the results for the children
            // under TariffDependencySettingsKey into that same rule set, so the single returned
            // set holds both the parent and the child outcomes.
            RuleSet rules = base.Validate(context);
            base.ValidateChildren(context, TariffDependencySettingsKey, rules);
            return rules;
        }
    }
}
