/*
 * Defines a persisted link record that pairs one ListsEntityEntity with one users group, stored
 * under three columns. The key column is exposed as its field object, while the two references
 * read the stored value and assign through SetValue.
 */
namespace ListsEntityUsersGroups
{
    /*
     * Атрибуты:
     * ListsEntityUsersGroupID - Primary key
     * ListsEntity - Сущность
     * UsersGroup - Группа пользователей
     */

    [System.Serializable]
    public class ListsEntityUsersGroupEntity : App.Records.PersistentRecord
    {

        public static readonly Schema.FieldDescriptor ListsEntityUsersGroupIdColumn = new Schema.FieldDescriptor("ListsEntityUsersGroupID");

        /// <summary>
        /// The descriptor is named ParentListsEntityColumn, but its key is "ListsEntity", the same
        /// string the ParentListsEntity property reads and writes.
        /// </summary>
        public static readonly Schema.FieldDescriptor ParentListsEntityColumn = new Schema.FieldDescriptor("ListsEntity");

        public static readonly Schema.FieldDescriptor UsersGroupColumn = new Schema.FieldDescriptor("UsersGroup");

        #region Constructors

        /// <summary>
        /// Binds a new record to the fixed name of the link table; the protected constructors take
        /// another name or an existing definition instead.
        /// </summary>
        public ListsEntityUsersGroupEntity()
            : base("CALDANIX.LISTS_ENTITY_USERS_GROUP")
        {
        }

        protected ListsEntityUsersGroupEntity(string DataName)
            : base(DataName)
        {
        }

        protected ListsEntityUsersGroupEntity(DataObjects.ObjectDefinition od, DataAccess.DataContext apartment, object pkValue)
            : base(od, apartment, pkValue)
        {
        }

        protected ListsEntityUsersGroupEntity(System.Runtime.Serialization.SerializationInfo info, System.Runtime.Serialization.StreamingContext context)
            : base(info, context)
        {
        }

        #endregion Constructors

        /// <summary>Создание экземпляра-копии объекта</summary>
        protected override EntityFactories.EntityRecord CreateInstance(DataObjects.ObjectDefinition od, DataAccess.DataContext apartment, object pkValue)
        {
            return new ListsEntityUsersGroupEntity(od, apartment, pkValue);
        }

        protected override EntityFactories.EntityRecord CreateEmpty()
        {
            // Keeps this instance's DataName in the empty copy.
            return new ListsEntityUsersGroupEntity(DataName);
        }

        /// <summary>Данные</summary>
        public KeyFields.IdField ListsEntityUsersGroupId
        {
            get { return (KeyFields.IdField)Values["ListsEntityUsersGroupID"]; }
        }

        /// <summary>Данные</summary>
        public ListsEntities.ListsEntityEntity ParentListsEntity
        {
            // The stored value is cast to ListsEntityEntity from the first entity class, so the
            // column must hold that record type for the getter to succeed.
            get { return (ListsEntities.ListsEntityEntity)Values["ListsEntity"].Value; }
            set { Values["ListsEntity"].SetValue(value); }
        }

        /// <summary>Данные</summary>
        public UserGroups.UsersGroupRef UsersGroup
        {
            get { return (UserGroups.UsersGroupRef)Values["UsersGroup"].Value; }
            set { Values["UsersGroup"].SetValue(value); }
        }
    }
}
