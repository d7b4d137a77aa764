/*
 * Defines a persistent record bound by default to the CALDANIX.O005_OKOPF data name, exposing its
 * columns as typed field objects. Each accessor looks up its column key in the record's field
 * collection and casts the result, and a matching static descriptor holds the same key. The
 * CreateInstance and CreateEmpty overrides make the base class produce this subclass.
 */
namespace Okopf

{
    /// <summary>
    /// O005_OKOPF
    /// </summary>
    [System.Serializable]
    public class O005OkopfEntity : App.Records.PersistentRecord
    {

        /// <summary>
        /// Binds new records to the CALDANIX.O005_OKOPF data name.
        /// </summary>
        public O005OkopfEntity():
            base("CALDANIX.O005_OKOPF")
        {
        }

        /// <summary>
        /// Lets CreateEmpty build a copy under the data name of an existing instance instead of the
        /// fixed default.
        /// </summary>
        protected O005OkopfEntity(string DataName):
            base(DataName)
        {
        }


        #region Конструкторы
        /// <summary>
        /// Used by CreateInstance for a record tied to an object definition, a data context and a
        /// primary key value; all the work happens in the base.
        /// </summary>
        protected O005OkopfEntity(DataObjects.ObjectDefinition od, DataAccess.DataContext apartment, object pkValue) : base(od, apartment, pkValue) { }

        /// <summary>
        /// Deserialization constructor; it passes the stored state to the base class.
        /// </summary>
        protected O005OkopfEntity(System.Runtime.Serialization.SerializationInfo info, System.Runtime.Serialization.StreamingContext context) : base(info, context) { }


        #endregion
        /// <summary>
        /// The base calls this to make keyed instances, so records it loads are of this type.
        /// </summary>
        protected override EntityFactories.EntityRecord CreateInstance(DataObjects.ObjectDefinition od, DataAccess.DataContext apartment, object pkValue)
        {
            return new O005OkopfEntity(od, apartment, pkValue);
        }


        /// <summary>
        /// Passes GetDataName() rather than relying on the default constructor, so an instance made
        /// under another data name keeps that name in its empty copy.
        /// </summary>
        protected override EntityFactories.EntityRecord CreateEmpty()
        {
            return new O005OkopfEntity(this.GetDataName());
        }
        #region Атрибуты

        /// <summary>
        /// Accessors return the field object itself, not its value; if the stored field has another
        /// type, the cast throws InvalidCastException.
        /// </summary>
        public KeyFields.IdField OkopfId()
        {
            return (KeyFields.IdField)this.GetFields()["OkopfID"];
        }

        public TextFields.FolderRef Code()
        {
            return (TextFields.FolderRef)this.GetFields()["KOD"];
        }

        public TextFields.FolderRef Name1()
        {
            return (TextFields.FolderRef)this.GetFields()["NAME1"];
        }

        public TextFields.FolderRef Algorithm()
        {
            return (TextFields.FolderRef)this.GetFields()["ALG"];
        }

        public TextFields.FolderRef NoMakt()
        {
            return (TextFields.FolderRef)this.GetFields()["NOMAKT"];
        }

        /// <summary>
        /// Status is cast to Amount, unlike the text columns around it.
        /// </summary>
        public Amount Status()
        {
            return (Amount)this.GetFields()["STATUS"];
        }

        public TimeFields.DateTimeField DataUpdate()
        {
            return (TimeFields.DateTimeField)this.GetFields()["DATA_UPD"];
        }

        #endregion
        #region Внешние ключи
        #region Ссылки
        #endregion
        #region Массивы
        #endregion
        #endregion
        #region Перечисления

        /// <summary>
        /// Each descriptor key must match its accessor's key, e.g. CodeColumn and Code() both use
        /// "KOD"; renaming one alone splits them.
        /// </summary>
        public static readonly Schema.FieldDescriptor OkopfIdColumn = new Schema.FieldDescriptor("OkopfID");

        public static readonly Schema.FieldDescriptor CodeColumn = new Schema.FieldDescriptor("KOD");

        public static readonly Schema.FieldDescriptor Name1Column = new Schema.FieldDescriptor("NAME1");

        public static readonly Schema.FieldDescriptor AlgorithmColumn = new Schema.FieldDescriptor("ALG");

        public static readonly Schema.FieldDescriptor NoMaktColumn = new Schema.FieldDescriptor("NOMAKT");

        public static readonly Schema.FieldDescriptor StatusColumn = new Schema.FieldDescriptor("STATUS");

        public static readonly Schema.FieldDescriptor DataUpdateColumn = new Schema.FieldDescriptor("DATA_UPD");
        #endregion
    }
    #region Коллекция

    #endregion
}
