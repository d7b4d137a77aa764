/*
 * Defines a persisted record with four columns: two text fields, an id key and an integer field.
 * Every property is read-only and returns the field object from Values cast to its field type, so
 * values change through those objects rather than by assignment to the properties.
 */
namespace NsiUpdates
{
    /*
     * Атрибуты:
     * DictionaryName - Наименование справочника
     * ProcedureName - Наименование процедуры
     * NsiUpdateID - NsiUpdateID
     * Encoding - Кодировка
     */

    [System.Serializable]
    public class NsiUpdateEntity : App.Records.PersistentRecord
    {

        public static readonly Schema.FieldDescriptor DictionaryNameColumn = new Schema.FieldDescriptor("DictionaryName");

        public static readonly Schema.FieldDescriptor ProcedureNameColumn = new Schema.FieldDescriptor("ProcedureName");

        /// <summary>
        /// The key descriptor is listed after the two text columns; its string NsiUpdateID is the
        /// same key the NsiUpdateId getter reads.
        /// </summary>
        public static readonly Schema.FieldDescriptor NsiUpdateIdColumn = new Schema.FieldDescriptor("NsiUpdateID");

        public static readonly Schema.FieldDescriptor EncodingColumn = new Schema.FieldDescriptor("Encoding");

        #region Constructors

        /// <summary>
        /// Binds the record to CALDANIX.NSI_UPDATE. The factory overrides below keep whatever
        /// DataName the current instance was built with.
        /// </summary>
        public NsiUpdateEntity()
            : base("CALDANIX.NSI_UPDATE")
        {
        }

        protected NsiUpdateEntity(string DataName)
            : base(DataName)
        {
        }

        /// <summary>
        /// Called by CreateInstance below, which the base class declares so it can obtain instances
        /// of this subclass.
        /// </summary>
        protected NsiUpdateEntity(DataObjects.ObjectDefinition od, DataAccess.DataContext apartment, object pkValue)
            : base(od, apartment, pkValue)
        {
        }

        protected NsiUpdateEntity(System.Runtime.Serialization.SerializationInfo info, System.Runtime.Serialization.StreamingContext context)
            : base(info, context)
        {
        }

        #endregion Constructors

        /// <summary>Создание экземпляра-копии объекта</summary>
        protected override EntityFactories.EntityRecord CreateInstance(DataObjects.ObjectDefinition od, DataAccess.DataContext apartment, object pkValue)
        {
            return new NsiUpdateEntity(od, apartment, pkValue);
        }

        protected override EntityFactories.EntityRecord CreateEmpty()
        {
            // Reuses the DataName of the current record, not the fixed name from the public
            // constructor.
            return new NsiUpdateEntity(DataName);
        }

        /// <summary>Данные</summary>
        public TextFields.FolderRef DictionaryName
        {
            get { return (TextFields.FolderRef)Values["DictionaryName"]; }
        }

        /// <summary>Данные</summary>
        public TextFields.FolderRef ProcedureName
        {
            get { return (TextFields.FolderRef)Values["ProcedureName"]; }
        }

        /// <summary>Данные</summary>
        public KeyFields.IdField NsiUpdateId
        {
            get { return (KeyFields.IdField)Values["NsiUpdateID"]; }
        }

        /// <summary>Данные</summary>
        public Fields.IntegerField Encoding
        {
            // Encoding is held as an integer field; the getter does no conversion of it and
            // returns the field object.
            get { return (Fields.IntegerField)Values["Encoding"]; }
        }
    }
}
