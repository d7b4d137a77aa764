/*
 * Defines a persisted record for a named, ordered group with an alias and a set of plan
 * parameters. Each column has a static descriptor and a read-only property that returns the field
 * object stored in Values under the same key, cast to the expected field type. CreateInstance and
 * CreateEmpty let the base build objects of this subclass.
 */
namespace ParameterGroups
{
    /*
     * Атрибуты:
     * ParameterGroupID - Primary KEY
     * Name - Название
     * ParametrOrder - Порядок вывода
     * GroupAlias - Псевдоним группы
     * PlanParameters - Параметры плана
     */

    [System.Serializable]
    public class ParameterGroupEntity : App.Records.PersistentRecord
    {

        public static readonly Schema.FieldDescriptor ParameterGroupIdColumn = new Schema.FieldDescriptor("ParameterGroupID");

        public static readonly Schema.FieldDescriptor NameColumn = new Schema.FieldDescriptor("Name");

        /// <summary>
        /// The property is ParameterOrder but the key string is "ParametrOrder"; the getter uses
        /// that same spelling, and both must match the stored column name for the lookup to find
        /// the entry.
        /// </summary>
        public static readonly Schema.FieldDescriptor ParameterOrderColumn = new Schema.FieldDescriptor("ParametrOrder");

        public static readonly Schema.FieldDescriptor GroupAliasColumn = new Schema.FieldDescriptor("GroupAlias");

        public static readonly Schema.FieldDescriptor PlanParametersColumn = new Schema.FieldDescriptor("PlanParameters");

        #region Constructors

        /// <summary>
        /// Binds the record to CALDANIX.PARAMETER_GROUP. CreateDefaultInstance instead passes the
        /// current DataName.
        /// </summary>
        public ParameterGroupEntity()
            : base("CALDANIX.PARAMETER_GROUP")
        {
        }

        protected ParameterGroupEntity(string DataName)
            : base(DataName)
        {
        }

        /// <summary>
        /// Used by CreateInstance to attach a new instance to an object definition, a data context
        /// and a primary key value.
        /// </summary>
        protected ParameterGroupEntity(DataObjects.ObjectDefinition od, DataAccess.DataContext apartment, object pkValue)
            : base(od, apartment, pkValue)
        {
        }

        protected ParameterGroupEntity(System.Runtime.Serialization.SerializationInfo info, System.Runtime.Serialization.StreamingContext context)
            : base(info, context)
        {
        }

        #endregion Constructors

        /// <summary>Создание экземпляра-копии объекта</summary>
        protected override EntityFactories.EntityRecord CreateInstance(DataObjects.ObjectDefinition od, DataAccess.DataContext apartment, object pkValue)
        {
            return new ParameterGroupEntity(od, apartment, pkValue);
        }

        protected override EntityFactories.EntityRecord CreateEmpty()
        {
            // The empty copy is built with this instance's DataName.
            return new ParameterGroupEntity(DataName);
        }

        /// <summary>Данные</summary>
        public KeyFields.IdField ParameterGroupId
        {
            get { return (KeyFields.IdField)Values["ParameterGroupID"]; }
        }

        /// <summary>Данные</summary>
        public TextFields.FolderRef Name
        {
            get { return (TextFields.FolderRef)Values["Name"]; }
        }

        /// <summary>Данные</summary>
        public Fields.IntegerField ParameterOrder
        {
            // Returned as an integer field object; the order value itself is read from that
            // object.
            get { return (Fields.IntegerField)Values["ParametrOrder"]; }
        }

        /// <summary>Данные</summary>
        public TextFields.FolderRef GroupAlias
        {
            get { return (TextFields.FolderRef)Values["GroupAlias"]; }
        }

        /// <summary>Данные</summary>
        public PlanValueSmoSet PlanParameters
        {
            // PlanValueSmoSet is the same set type as ListsEntityUsersGroups in ListsEntityEntity,
            // and is likewise returned as the field object with no setter.
            get { return (PlanValueSmoSet)Values["PlanParameters"]; }
        }
    }
}
