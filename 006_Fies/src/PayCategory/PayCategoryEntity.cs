/*
 * Defines a persistent record bound by default to CALDANIX.PAY_CATEGORY. Scalar columns come back
 * as field objects cast from the record's field collection. ParentID and PayParametrGroup are read
 * as entities through the field's Value and written through SetValue. ParentID holds another
 * PayCategoryEntity, so categories can reference each other as parent and child. Children and
 * PayParametrServices return set-typed fields, and static descriptors repeat every key.
 */
namespace PayCategory

{
    /// <summary>
    /// PayCategory
    /// </summary>
    [System.Serializable]
    public class PayCategoryEntity : App.Records.PersistentRecord
    {

        /// <summary>
        /// Binds new records to the CALDANIX.PAY_CATEGORY data name.
        /// </summary>
        public PayCategoryEntity():
            base("CALDANIX.PAY_CATEGORY")
        {
        }

        /// <summary>
        /// Used by CreateEmpty to carry an existing instance's data name into the new record.
        /// </summary>
        protected PayCategoryEntity(string DataName):
            base(DataName)
        {
        }


        #region Конструкторы
        /// <summary>
        /// Constructor for keyed instances made by CreateInstance; the base does all the binding.
        /// </summary>
        protected PayCategoryEntity(DataObjects.ObjectDefinition od, DataAccess.DataContext apartment, object pkValue) : base(od, apartment, pkValue) { }

        /// <summary>
        /// Deserialization constructor that hands the stored state to the base.
        /// </summary>
        protected PayCategoryEntity(System.Runtime.Serialization.SerializationInfo info, System.Runtime.Serialization.StreamingContext context) : base(info, context) { }


        #endregion
        /// <summary>
        /// Makes the base factory create this subclass for keyed records.
        /// </summary>
        protected override EntityFactories.EntityRecord CreateInstance(DataObjects.ObjectDefinition od, DataAccess.DataContext apartment, object pkValue)
        {
            return new PayCategoryEntity(od, apartment, pkValue);
        }


        /// <summary>
        /// Passes GetDataName() so the empty copy keeps the current data name.
        /// </summary>
        protected override EntityFactories.EntityRecord CreateEmpty()
        {
            return new PayCategoryEntity(this.GetDataName());
        }
        #region Атрибуты

        /// <summary>
        /// Each scalar accessor returns the field object for its key; a field of another type makes
        /// the cast throw InvalidCastException.
        /// </summary>
        public KeyFields.IdField PayCategoryId()
        {
            return (KeyFields.IdField)this.GetFields()["PayCategoryID"];
        }

        public Fields.IntegerField LeftIndex()
        {
            return (Fields.IntegerField)this.GetFields()["LeftIndex"];
        }

        public Fields.IntegerField RightIndex()
        {
            return (Fields.IntegerField)this.GetFields()["RightIndex"];
        }

        public Fields.IntegerField TreeLevel()
        {
            return (Fields.IntegerField)this.GetFields()["TreeLevel"];
        }

        public TextFields.FolderRef Code()
        {
            return (TextFields.FolderRef)this.GetFields()["Code"];
        }

        public TextFields.FolderRef Name()
        {
            return (TextFields.FolderRef)this.GetFields()["Name"];
        }

        /// <summary>
        /// Unlike the scalar accessors, this returns the field's Value cast to the entity; a null
        /// Value gives null, and a value of another type throws.
        /// </summary>
        public PayCategoryEntity ParentId()
        {
            return (PayCategoryEntity)this.GetFields()["ParentID"].Value;
        }

        /// <summary>
        /// Writes to the same "ParentID" key that ParentId() reads, boxing the entity as object for
        /// SetValue.
        /// </summary>
        public void SetParentId(PayCategoryEntity value)
        {
            this.GetFields()["ParentID"].SetValue((object)value);
        }

        /// <summary>
        /// Same read-by-Value pattern as ParentId, on the "PayParametrGroup" key.
        /// </summary>
        public PayParameterGroups.PayParametrGroupEntity PayParametrGroup()
        {
            return (PayParameterGroups.PayParametrGroupEntity)this.GetFields()["PayParametrGroup"].Value;
        }

        public void SetPayParametrGroup(PayParameterGroups.PayParametrGroupEntity value)
        {
            this.GetFields()["PayParametrGroup"].SetValue((object)value);
        }

        #endregion
        #region Внешние ключи
        #region Ссылки
        /// <summary>
        /// Returns the field itself cast to PlanValueSmoSet, not its Value.
        /// </summary>
        public PlanValueSmoSet Children()
        {
            return (PlanValueSmoSet)this.GetFields()["Children"];
        }

        #endregion
        #region Массивы
        /// <summary>
        /// Same set-typed access as Children, on the "PayParametrServices" key.
        /// </summary>
        public PlanValueSmoSet PayParametrServices()
        {
            return (PlanValueSmoSet)this.GetFields()["PayParametrServices"];
        }

        #endregion
        #endregion
        #region Перечисления

        /// <summary>
        /// Keys here must match the accessor keys above, e.g. ParentIdColumn and ParentId() both
        /// use "ParentID".
        /// </summary>
        public static readonly Schema.FieldDescriptor PayCategoryIdColumn = new Schema.FieldDescriptor("PayCategoryID");

        public static readonly Schema.FieldDescriptor LeftIndexColumn = new Schema.FieldDescriptor("LeftIndex");

        public static readonly Schema.FieldDescriptor RightIndexColumn = new Schema.FieldDescriptor("RightIndex");

        public static readonly Schema.FieldDescriptor TreeLevelColumn = new Schema.FieldDescriptor("TreeLevel");

        public static readonly Schema.FieldDescriptor CodeColumn = new Schema.FieldDescriptor("Code");

        public static readonly Schema.FieldDescriptor NameColumn = new Schema.FieldDescriptor("Name");

        public static readonly Schema.FieldDescriptor ParentIdColumn = new Schema.FieldDescriptor("ParentID");

        public static readonly Schema.FieldDescriptor PayParametrGroupColumn = new Schema.FieldDescriptor("PayParametrGroup");

        public static readonly Schema.FieldDescriptor ChildrenColumn = new Schema.FieldDescriptor("Children");

        public static readonly Schema.FieldDescriptor PayParametrServicesColumn = new Schema.FieldDescriptor("PayParametrServices");
        #endregion
    }
    #region Коллекция

    #endregion
}
