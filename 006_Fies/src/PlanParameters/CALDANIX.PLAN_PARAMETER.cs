/*
 * Defines a persistent plan-parameter record. Each field is looked up by its string name in the
 * base's field collection. Scalar fields come back as field objects, while reference fields come
 * back as the linked entities. New records get default flag and type values, and validation
 * rejects a zero parameter type. It also requires expression text when the type's 2 bit is set.
 * Two getters parse the stored expression texts into Lexem objects once and cache them on the
 * instance.
 */
namespace PlanParameters
{
    /// <summary>
    /// Persistent record stored under the data name "CALDANIX.PLAN_PARAMETER". Each field is
    /// reached by a string name, and it also keeps parsed forms of its two expression fields.
    /// </summary>
    [System.Serializable()]
    public partial class ParameterDefinition : App.Records.PersistentRecord
    {
        /// <summary>
        /// Each descriptor's string must equal the key that the matching getter passes to
        /// GetFields(). Validate uses ParameterLexemKey and ParameterTypeKey to attach its errors
        /// to the right field.
        /// </summary>
        public static readonly Schema.FieldDescriptor PlanParameterIdKey = new Schema.FieldDescriptor("PlanParameterID");
        public static readonly Schema.FieldDescriptor NameKey = new Schema.FieldDescriptor("Name");
        public static readonly Schema.FieldDescriptor IsMonthSplitKey = new Schema.FieldDescriptor("IsMonthSplit");
        public static readonly Schema.FieldDescriptor ParametrOrderKey = new Schema.FieldDescriptor("ParametrOrder");
        public static readonly Schema.FieldDescriptor ParameterLexemKey = new Schema.FieldDescriptor("ParameterLexem");
        public static readonly Schema.FieldDescriptor DisplayGroupPathKey = new Schema.FieldDescriptor("DisplayGroupPath");
        public static readonly Schema.FieldDescriptor ParameterAliasKey = new Schema.FieldDescriptor("ParameterAlias");
        public static readonly Schema.FieldDescriptor RoundSettingsKey = new Schema.FieldDescriptor("RoundSettings");
        public static readonly Schema.FieldDescriptor IsActiveKey = new Schema.FieldDescriptor("IsActive");
        public static readonly Schema.FieldDescriptor ShowInProtocolKey = new Schema.FieldDescriptor("ShowInProtocol");
        public static readonly Schema.FieldDescriptor EditYearInProtocolKey = new Schema.FieldDescriptor("EditYearInProtocol");
        public static readonly Schema.FieldDescriptor EditMonthInProtocolKey = new Schema.FieldDescriptor("EditMonthInProtocol");
        public static readonly Schema.FieldDescriptor ParameterTypeKey = new Schema.FieldDescriptor("ParameterType");
        public static readonly Schema.FieldDescriptor ShowInPlanTypeKey = new Schema.FieldDescriptor("ShowInPlanType");
        public static readonly Schema.FieldDescriptor ParameterGroupKey = new Schema.FieldDescriptor("ParameterGroup");
        public static readonly Schema.FieldDescriptor PlanParameterLinkKey = new Schema.FieldDescriptor("PlanParameterLink");
        public static readonly Schema.FieldDescriptor AgeGroupKey = new Schema.FieldDescriptor("AgeGroup");
        public static readonly Schema.FieldDescriptor PlanParametrSectionsKey = new Schema.FieldDescriptor("PlanParametrSections");
        
        /// <summary>
        /// These hold parsed expressions and stay null until GetRoundSettingsLexem or
        /// GetParameterLexem first parses non-null text.
        /// </summary>
        private PriteTra.Expression.Lexem roundSettingsLexem;
        private PriteTra.Expression.Lexem parameterLexem;
        
        public ParameterDefinition() 
                : 
                base("CALDANIX.PLAN_PARAMETER")
        {
        }
        
        /// <summary>
        /// Lets CreateEmpty, or a subclass, build a blank record under a given data name.
        /// </summary>
        protected ParameterDefinition(string DataName) : 
                base(DataName)
        {
        }
        
        /// <summary>
        /// Used through CreateInstance when the base creates an instance bound to a data context and
        /// primary key.
        /// </summary>
        protected ParameterDefinition(DataObjects.ObjectDefinition od, DataAccess.DataContext apartment, object pkValue) : 
                base(od, apartment, pkValue)
        {
        }
        
        /// <summary>
        /// Deserialization constructor for the Serializable attribute; field state is restored by
        /// the base.
        /// </summary>
        protected ParameterDefinition(System.Runtime.Serialization.SerializationInfo info, System.Runtime.Serialization.StreamingContext context) : 
                base(info, context)
        {
        }
        
        /// <summary>
        /// The base calls this to get an instance of this type bound to a data context and key
        /// rather than a plain base record.
        /// </summary>
        protected override EntityFactories.EntityRecord CreateInstance(DataObjects.ObjectDefinition objectDefinition, DataAccess.DataContext dataContext, object primaryKey)
        {
            return new ParameterDefinition(objectDefinition, dataContext, primaryKey);
        }
        
        /// <summary>
        /// The blank copy keeps this instance's data name, so a record built with the protected
        /// DataName constructor yields copies under that same name.
        /// </summary>
        protected override EntityFactories.EntityRecord CreateEmpty()
        {
            return new ParameterDefinition(base.GetDataName());
        }
        
        [System.Runtime.CompilerServices.SpecialName()]
        public KeyFields.IdField GetPlanParameterId()
        {
            // Returns the field object itself, not its value; the cast fails if the schema gives
            // this name a different field type.
            return ((KeyFields.IdField)(this.GetFields()["PlanParameterID"]));
        }
        
        [System.Runtime.CompilerServices.SpecialName()]
        public TextFields.FolderRef GetName()
        {
            return ((TextFields.FolderRef)(this.GetFields()["Name"]));
        }
        
        [System.Runtime.CompilerServices.SpecialName()]
        public FlagValue GetIsMonthSplit()
        {
            return ((FlagValue)(this.GetFields()["IsMonthSplit"]));
        }
        
        [System.Runtime.CompilerServices.SpecialName()]
        public Fields.IntegerField GetParametrOrder()
        {
            return ((Fields.IntegerField)(this.GetFields()["ParametrOrder"]));
        }
        
        [System.Runtime.CompilerServices.SpecialName()]
        public TextFields.FolderRef GetParameterLexemValue()
        {
            return ((TextFields.FolderRef)(this.GetFields()["ParameterLexem"]));
        }
        
        [System.Runtime.CompilerServices.SpecialName()]
        public TextFields.FolderRef GetDisplayGroupPath()
        {
            return ((TextFields.FolderRef)(this.GetFields()["DisplayGroupPath"]));
        }
        
        [System.Runtime.CompilerServices.SpecialName()]
        public TextFields.FolderRef GetParameterAlias()
        {
            return ((TextFields.FolderRef)(this.GetFields()["ParameterAlias"]));
        }
        
        [System.Runtime.CompilerServices.SpecialName()]
        public TextFields.FolderRef GetRoundSettings()
        {
            return ((TextFields.FolderRef)(this.GetFields()["RoundSettings"]));
        }
        
        [System.Runtime.CompilerServices.SpecialName()]
        public FlagValue GetIsActive()
        {
            return ((FlagValue)(this.GetFields()["IsActive"]));
        }
        
        [System.Runtime.CompilerServices.SpecialName()]
        public FlagValue GetShowInProtocol()
        {
            return ((FlagValue)(this.GetFields()["ShowInProtocol"]));
        }
        
        [System.Runtime.CompilerServices.SpecialName()]
        public FlagValue GetEditYearInProtocol()
        {
            return ((FlagValue)(this.GetFields()["EditYearInProtocol"]));
        }
        
        [System.Runtime.CompilerServices.SpecialName()]
        public FlagValue GetEditMonthInProtocol()
        {
            return ((FlagValue)(this.GetFields()["EditMonthInProtocol"]));
        }
        
        [System.Runtime.CompilerServices.SpecialName()]
        public EnumFields.StatusField GetParameterType()
        {
            return ((EnumFields.StatusField)(this.GetFields()["ParameterType"]));
        }
        
        [System.Runtime.CompilerServices.SpecialName()]
        public EnumFields.StatusField GetShowInPlanType()
        {
            return ((EnumFields.StatusField)(this.GetFields()["ShowInPlanType"]));
        }
        
        [System.Runtime.CompilerServices.SpecialName()]
        public ParameterGroups.ParameterGroupEntity GetParameterGroup()
        {
            // Reference fields return the linked entity from the field's Value, cast to the
            // expected type; this yields null if Value is null.
            return ((ParameterGroups.ParameterGroupEntity)(this.GetFields()["ParameterGroup"].Value));
        }
        
        [System.Runtime.CompilerServices.SpecialName()]
        public void SetParameterGroup(ParameterGroups.ParameterGroupEntity value)
        {
            // Assigns the entity through the field's SetValue instead of replacing the field
            // object.
            this.GetFields()["ParameterGroup"].SetValue(value);
        }
        
        [System.Runtime.CompilerServices.SpecialName()]
        public ParameterDefinition GetPlanParameterLink()
        {
            // This link points to another record of this same type.
            return ((ParameterDefinition)(this.GetFields()["PlanParameterLink"].Value));
        }
        
        [System.Runtime.CompilerServices.SpecialName()]
        public void SetPlanParameterLink(ParameterDefinition value)
        {
            this.GetFields()["PlanParameterLink"].SetValue(value);
        }
        
        [System.Runtime.CompilerServices.SpecialName()]
        public Fies.AgeGroup.AgeGroupEntity GetAgeGroup()
        {
            return ((Fies.AgeGroup.AgeGroupEntity)(this.GetFields()["AgeGroup"].Value));
        }
        
        [System.Runtime.CompilerServices.SpecialName()]
        public void SetAgeGroup(Fies.AgeGroup.AgeGroupEntity value)
        {
            this.GetFields()["AgeGroup"].SetValue(value);
        }
        
        [System.Runtime.CompilerServices.SpecialName()]
        public PlanValueSmoSet GetPlanParametrSections()
        {
            // The whole field is cast to PlanValueSmoSet, unlike the single-entity references
            // above which use Value.
            return ((PlanValueSmoSet)(this.GetFields()["PlanParametrSections"]));
        }
        
        /// <summary>
        /// The base defaults are applied first, and the values set here then overwrite them for
        /// these fields.
        /// </summary>
        protected override void InitializeDefaults()
        {
            base.InitializeDefaults();
            this.GetIsActive().SetValue(true);
            this.GetIsMonthSplit().SetValue(false);
            this.GetShowInProtocol().SetValue(true);
            this.GetEditYearInProtocol().SetValue(true);
            this.GetEditMonthInProtocol().SetValue(true);
            // The value 7 is stored as an int in the status field, and ParameterType starts at 0.
            // Because of that, a new record fails Validate until a type is chosen.
            this.GetShowInPlanType().SetValue(7);
            this.GetParameterType().SetValue(0);
        }
        
        protected override RuleSet Validate(RoleContext roleContext)
        {
            // Errors are added to the base's rule set, so base rules and the checks below are
            // reported together.
            RuleSet result = base.Validate(roleContext);
            // This check only runs when bit 2 of the type is set. For example, a type of 3 gives 3
            // & 2 = 2, so empty text is an error. A type of 1 gives 0, so empty text is allowed.
            if ((((ItemFlags)(this.GetParameterLexemValue())).IsEmpty()
                        && ((this.GetParameterType().AsInt() & 2) 
                        != 0)))
            {
                result.AddError(this, ParameterLexemKey, "Обязательное поле");
            }
            // A zero type is always an error, even though it is also the default.
            if ((this.GetParameterType().AsInt() == 0))
            {
                result.AddError(this, ParameterTypeKey, "Обязательное поле");
            }
            return result;
        }
        
        [System.Runtime.CompilerServices.SpecialName()]
        public PriteTra.Expression.Lexem GetRoundSettingsLexem()
        {
            // A null field returns null before the cache is checked, so a cached Lexem is never
            // returned while the field is null.
            if ((this.GetRoundSettings().IsNull() == true))
            {
                return null;
            }
            // LexemFactory.Parse runs only on the first call with non-null text. Later calls
            // return the same cached object without parsing the field again.
            if ((this.roundSettingsLexem == null))
            {
                this.roundSettingsLexem = ((PriteTra.Expression.Lexem)(LexemFactory.Parse(this.GetRoundSettings().GetText())));
            }
            return this.roundSettingsLexem;
        }
        
        [System.Runtime.CompilerServices.SpecialName()]
        public PriteTra.Expression.Lexem GetParameterLexem()
        {
            // Same pattern as GetRoundSettingsLexem: null text gives null, and otherwise the
            // parsed result is cached in parameterLexem and reused.
            if ((this.GetParameterLexemValue().IsNull() == true))
            {
                return null;
            }
            if ((this.parameterLexem == null))
            {
                this.parameterLexem = ((PriteTra.Expression.Lexem)(LexemFactory.Parse(this.GetParameterLexemValue().GetText())));
            }
            return this.parameterLexem;
        }
    }
}
