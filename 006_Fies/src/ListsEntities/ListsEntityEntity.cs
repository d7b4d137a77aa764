/*
 * Defines a persisted record type with nine named columns; each column is published both as a
 * static FieldDescriptor and as a typed property that reads the record's Values collection by the
 * same string key. Most properties hand back the stored field object itself, cast to its field
 * type, so callers work through that object, while Entities returns the entry's Value and assigns
 * through SetValue. The base PersistentRecord's overridable CreateInstance and CreateEmpty are
 * answered here with new objects of this exact subclass.
 */
namespace ListsEntities
{
    /*
     * Атрибуты:
     * ListsEntityID - Первичный ключ
     * ListName - Название
     * PreferedFilter - Предпочитаемый фильтр
     * HiddenFilter - Скрытый фильтр
     * Context - Контекст отображения списка
     * MultiSelect - Выбор мультизначений
     * ColorStyle - Цвет
     * Entities - Сущность
     * ListsEntityUsersGroups - Права на сущность
     */

    [System.Serializable]
    public class ListsEntityEntity : App.Records.PersistentRecord
    {

        /// <summary>
        /// The descriptor names and the Values keys used by the properties below are the same
        /// string literals, so renaming a column means changing both places.
        /// </summary>
        public static readonly Schema.FieldDescriptor ListsEntityIdColumn = new Schema.FieldDescriptor("ListsEntityID");

        public static readonly Schema.FieldDescriptor ListNameColumn = new Schema.FieldDescriptor("ListName");

        public static readonly Schema.FieldDescriptor PreferedFilterColumn = new Schema.FieldDescriptor("PreferedFilter");

        public static readonly Schema.FieldDescriptor HiddenFilterColumn = new Schema.FieldDescriptor("HiddenFilter");

        public static readonly Schema.FieldDescriptor ContextColumn = new Schema.FieldDescriptor("Context");

        public static readonly Schema.FieldDescriptor MultiSelectColumn = new Schema.FieldDescriptor("MultiSelect");

        public static readonly Schema.FieldDescriptor ColorStyleColumn = new Schema.FieldDescriptor("ColorStyle");

        public static readonly Schema.FieldDescriptor EntitiesColumn = new Schema.FieldDescriptor("Entities");

        public static readonly Schema.FieldDescriptor ListsEntityUsersGroupsColumn = new Schema.FieldDescriptor("ListsEntityUsersGroups");

        #region Constructors

        /// <summary>
        /// The public constructor binds the record to CALDANIX.LISTS_ENTITY. The protected
        /// overloads let the factory methods and deserialization build instances without fixing
        /// that name.
        /// </summary>
        public ListsEntityEntity()
            : base("CALDANIX.LISTS_ENTITY")
        {
        }

        /// <summary>
        /// Used by CreateEmpty to build a blank record bound to a given data name instead of the
        /// fixed one from the public constructor.
        /// </summary>
        protected ListsEntityEntity(string DataName)
            : base(DataName)
        {
        }

        /// <summary>
        /// Builds a record tied to an object definition, a data context and a primary key value;
        /// CreateInstance is its only caller shown.
        /// </summary>
        protected ListsEntityEntity(DataObjects.ObjectDefinition od, DataAccess.DataContext apartment, object pkValue)
            : base(od, apartment, pkValue)
        {
        }

        /// <summary>
        /// Deserialization constructor required by the Serializable pattern; it adds nothing and
        /// leaves all restoring to the base.
        /// </summary>
        protected ListsEntityEntity(System.Runtime.Serialization.SerializationInfo info, System.Runtime.Serialization.StreamingContext context)
            : base(info, context)
        {
        }

        #endregion Constructors

        /// <summary>Создание экземпляра-копии объекта</summary>
        protected override EntityFactories.EntityRecord CreateInstance(DataObjects.ObjectDefinition od, DataAccess.DataContext apartment, object pkValue)
        {
            return new ListsEntityEntity(od, apartment, pkValue);
        }

        protected override EntityFactories.EntityRecord CreateEmpty()
        {
            // Passes this instance's DataName, so an empty copy of a record created with a
            // non-default name keeps that name.
            return new ListsEntityEntity(DataName);
        }

        /// <summary>Данные</summary>
        public KeyFields.IdField ListsEntityId
        {
            get { return (KeyFields.IdField)Values["ListsEntityID"]; }
        }

        /// <summary>Данные</summary>
        public TextFields.FolderRef ListName
        {
            get { return (TextFields.FolderRef)Values["ListName"]; }
        }

        /// <summary>Данные</summary>
        public TextFields.FolderRef PreferedFilter
        {
            get { return (TextFields.FolderRef)Values["PreferedFilter"]; }
        }

        /// <summary>Данные</summary>
        public TextFields.FolderRef HiddenFilter
        {
            get { return (TextFields.FolderRef)Values["HiddenFilter"]; }
        }

        /// <summary>Данные</summary>
        public TextFields.FolderRef Context
        {
            get { return (TextFields.FolderRef)Values["Context"]; }
        }

        /// <summary>Данные</summary>
        public FlagValue MultiSelect
        {
            // The explicit cast throws InvalidCastException if the entry under this key is not a
            // FlagValue.
            get { return (FlagValue)Values["MultiSelect"]; }
        }

        /// <summary>Данные</summary>
        public EnumFields.StatusField ColorStyle
        {
            get { return (EnumFields.StatusField)Values["ColorStyle"]; }
        }

        /// <summary>Данные</summary>
        public ExtraField Entities
        {
            // Unlike the getters above, this returns the entry's Value rather than the entry, and
            // the setter writes through SetValue, so callers get and give the referenced object,
            // not its field wrapper.
            get { return (ExtraField)Values["Entities"].Value; }
            set { Values["Entities"].SetValue(value); }
        }

        /// <summary>Данные</summary>
        public PlanValueSmoSet ListsEntityUsersGroups
        {
            get { return (PlanValueSmoSet)Values["ListsEntityUsersGroups"]; }
        }
    }
}
