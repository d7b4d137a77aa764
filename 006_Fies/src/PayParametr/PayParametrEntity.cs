/*
 * Defines a persistent record bound by default to CALDANIX.PAY_PARAMETR. Field accessors cast
 * entries from the record's field collection, and the two reference fields are read through Value
 * and written through SetValue. InitializeDefaults sets IsMonthSplit to true and DependType to 0.
 * Validate ties DependType to PayParametrMain: a positive DependType requires a main parameter,
 * and a zero DependType forbids one. PayParametrMain points to another PayParametrEntity, so one
 * parameter can depend on another.
 */
namespace PayParametr

{
    /// <summary>
    /// PayParametr
    /// </summary>
    [System.Serializable]
    public class PayParametrEntity : App.Records.PersistentRecord
    {

        /// <summary>
        /// Binds new records to the CALDANIX.PAY_PARAMETR data name.
        /// </summary>
        public PayParametrEntity():
            base("CALDANIX.PAY_PARAMETR")
        {
        }

        /// <summary>
        /// Used by CreateEmpty to keep an existing instance's data name.
        /// </summary>
        protected PayParametrEntity(string DataName):
            base(DataName)
        {
        }


        #region Конструкторы
        /// <summary>
        /// Constructor for keyed instances made by CreateInstance; the base binds everything.
        /// </summary>
        protected PayParametrEntity(DataObjects.ObjectDefinition od, DataAccess.DataContext apartment, object pkValue) : base(od, apartment, pkValue) { }

        /// <summary>
        /// Deserialization constructor passing the stored state to the base.
        /// </summary>
        protected PayParametrEntity(System.Runtime.Serialization.SerializationInfo info, System.Runtime.Serialization.StreamingContext context) : base(info, context) { }


        #endregion
        /// <summary>
        /// Makes the base factory produce this subclass for keyed records.
        /// </summary>
        protected override EntityFactories.EntityRecord CreateInstance(DataObjects.ObjectDefinition od, DataAccess.DataContext apartment, object pkValue)
        {
            return new PayParametrEntity(od, apartment, pkValue);
        }


        /// <summary>
        /// GetDataName() carries the current data name into the empty copy.
        /// </summary>
        protected override EntityFactories.EntityRecord CreateEmpty()
        {
            return new PayParametrEntity(this.GetDataName());
        }
        #region Атрибуты

        /// <summary>
        /// Accessors return field objects; a field of another type makes the cast throw
        /// InvalidCastException.
        /// </summary>
        public KeyFields.IdField PayParametrId()
        {
            return (KeyFields.IdField)this.GetFields()["PayParametrID"];
        }

        public TextFields.FolderRef Name()
        {
            return (TextFields.FolderRef)this.GetFields()["Name"];
        }

        public FlagValue IsMonthSplit()
        {
            return (FlagValue)this.GetFields()["IsMonthSplit"];
        }

        public Fields.IntegerField ParametrOrder()
        {
            return (Fields.IntegerField)this.GetFields()["ParametrOrder"];
        }

        /// <summary>
        /// DependType drives both rules in Validate, so changing its type or key affects
        /// validation.
        /// </summary>
        public EnumFields.StatusField DependType()
        {
            return (EnumFields.StatusField)this.GetFields()["DependType"];
        }

        public PayParameterGroups.PayParametrGroupEntity PayParametrGroup()
        {
            return (PayParameterGroups.PayParametrGroupEntity)this.GetFields()["PayParametrGroup"].Value;
        }

        public void SetPayParametrGroup(PayParameterGroups.PayParametrGroupEntity value)
        {
            this.GetFields()["PayParametrGroup"].SetValue((object)value);
        }

        /// <summary>
        /// Returns the referenced parameter from the field's Value; a null Value gives null, which
        /// is the case Validate checks.
        /// </summary>
        public PayParametrEntity PayParametrMain()
        {
            return (PayParametrEntity)this.GetFields()["PayParametrMain"].Value;
        }

        /// <summary>
        /// Writes to the key PayParametrMain() reads; what is stored here decides which validation
        /// rule applies.
        /// </summary>
        public void SetPayParametrMain(PayParametrEntity value)
        {
            this.GetFields()["PayParametrMain"].SetValue((object)value);
        }

        #endregion
        #region Внешние ключи
        #region Ссылки
        #endregion
        #region Массивы
        #endregion
        #endregion
        #region Значения по умолчанию
        /// <summary>
        /// The base runs first, and these assignments come after it, so their values stand even if
        /// the base sets the same fields. With DependType 0, a new record passes validation only
        /// while PayParametrMain stays null.
        /// </summary>
        protected override void InitializeDefaults()
        {
            base.InitializeDefaults();
            this.IsMonthSplit().SetValue((bool)true);
            this.DependType().SetValue(0);
        }

        #endregion
        #region Перечисления

        public static readonly Schema.FieldDescriptor PayParametrIdColumn = new Schema.FieldDescriptor("PayParametrID");

        public static readonly Schema.FieldDescriptor NameColumn = new Schema.FieldDescriptor("Name");

        public static readonly Schema.FieldDescriptor IsMonthSplitColumn = new Schema.FieldDescriptor("IsMonthSplit");

        public static readonly Schema.FieldDescriptor ParametrOrderColumn = new Schema.FieldDescriptor("ParametrOrder");

        public static readonly Schema.FieldDescriptor DependTypeColumn = new Schema.FieldDescriptor("DependType");

        public static readonly Schema.FieldDescriptor PayParametrGroupColumn = new Schema.FieldDescriptor("PayParametrGroup");

        public static readonly Schema.FieldDescriptor PayParametrMainColumn = new Schema.FieldDescriptor("PayParametrMain");
        #endregion
        #region Проверки



        protected override RuleSet Validate(RoleContext context)
        {
            RuleSet result = base.Validate(context);
            // Both rules are skipped when DependType is null, and neither fires for a negative
            // value. For example, DependType 2 with no main parameter adds the "required field"
            // error.
            if(!((ItemFlags)this.DependType()).IsNull() && this.DependType().AsInt() > 0 && this.PayParametrMain() == null)
            {
                // The error is attached through PayParametrMainColumn, so it is reported against
                // the main parameter field rather than DependType.
                result.AddError((EntityFactories.EntityRecord)this, (ExpressionType)PayParametrMainColumn, "Обязательное поле");
            }
            // This rule excludes the first one, since DependType cannot be both above 0 and equal
            // to 0. With DependType 0 and a main parameter set, the error says the main parameter
            // must be empty.
            if(!((ItemFlags)this.DependType()).IsNull() && this.DependType().AsInt() == 0 && this.PayParametrMain() != null)
            {
                result.AddError((EntityFactories.EntityRecord)this, (ExpressionType)PayParametrMainColumn, "Основной параметр должен быть пустым");
            }
            // The result holds the base errors plus at most one of the two errors added here.
            return result;
        }

        #endregion
    }
    #region Коллекция

    #endregion
}
