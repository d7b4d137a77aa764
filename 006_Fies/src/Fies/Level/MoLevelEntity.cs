/*
 * Wraps one row of the persistent record named FIES.MO_LEVEL and exposes its identifier, code and
 * name as typed field objects looked up in the record's Data collection by key. The static
 * descriptors carry the same key strings that the getters use.
 */
namespace Fies.Level
{
    using System;
    using System.Runtime.Serialization;

    using App.Records;
    using DataAccess;
    using DataObjects;
    using EntityFactories;
    using KeyFields;
    using Schema;
    using TextFields;


    [Serializable]
    public class MoLevelEntity : PersistentRecord
    {
        /// <summary>
        /// МО (Уровень)/Идентификатор
        /// </summary>
        public static readonly FieldDescriptor MoLevelIDField = new FieldDescriptor("MoLevelID");
        /// <summary>
        /// МО (Уровень)/Код
        /// </summary>
        public static readonly FieldDescriptor CodeField = new FieldDescriptor("Code");
        /// <summary>
        /// МО (Уровень)/Наименование
        /// </summary>
        public static readonly FieldDescriptor NameField = new FieldDescriptor("Name");


        public MoLevelEntity() : base("FIES.MO_LEVEL")
        {
        }

        /// <summary>
        /// Lets a derived type bind the same fields to a different data name.
        /// </summary>
        protected MoLevelEntity(string DataName) : base(DataName)
        {
        }

        protected MoLevelEntity(ObjectDefinition od, DataContext apartment, object pkValue) : base(od, apartment, pkValue)
        {
        }

        protected MoLevelEntity(SerializationInfo info, StreamingContext context) : base(info, context)
        {
        }

        /// <summary>
        /// Builds a populated instance from a definition, context and key value, so records made
        /// through this override are MoLevelEntity objects and not plain records.
        /// </summary>
        protected override EntityRecord CreateInstance(ObjectDefinition od, DataContext apartment, object pkValue)
        {
            return new MoLevelEntity(od, apartment, pkValue);
        }

        protected override EntityRecord CreateEmpty()
        {
            // Passes the current DataName, so an empty copy keeps any name a derived constructor
            // chose.
            return new MoLevelEntity(DataName);
        }


        /// <summary>
        /// МО (Уровень)/Идентификатор
        /// </summary>
        public IdField MoLevelID 
        {
            get {return (IdField) Data["MoLevelID"];}
        }
        /// <summary>
        /// МО (Уровень)/Код
        /// </summary>
        public FolderRef Code 
        {
            // Returns the field object itself, not its value; the explicit cast throws
            // InvalidCastException if the entry under "Code" is of another type.
            get {return (FolderRef) Data["Code"];}
        }
        /// <summary>
        /// МО (Уровень)/Наименование
        /// </summary>
        public FolderRef Name 
        {
            get {return (FolderRef) Data["Name"];}
        }
    }
}
