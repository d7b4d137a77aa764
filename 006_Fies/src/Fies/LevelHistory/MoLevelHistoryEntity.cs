/*
 * Wraps one row of the persistent record FIES.MO_LEVEL_HISTORY, which ties an account to a level
 * from a start date. The identifier and DateBegin are exposed as field objects. Mo and MoLevel
 * instead read and write the Value of their entries, cast to AccountInfo and MoLevelEntity. The
 * key strings in the getters match the names held by the static descriptors.
 */
namespace Fies.LevelHistory
{
    using System;
    using System.Runtime.Serialization;

    using App.Records;
    using DataAccess;
    using DataObjects;
    using EntityFactories;
    using Fies.Level;
    using Fies.Organizations;
    using KeyFields;
    using Schema;
    using TimeFields;
    

    [Serializable]
    public class MoLevelHistoryEntity : PersistentRecord
    {
        /// <summary>
        /// МО (История изменения уровня МО)/Идентификатор записи
        /// </summary>
        public static readonly FieldDescriptor MoLevelHistoryIDField = new FieldDescriptor("MoLevelHistoryID");
        /// <summary>
        /// МО (История изменения уровня МО)/Дата изменения уровня с
        /// </summary>
        public static readonly FieldDescriptor DateBeginField = new FieldDescriptor("DateBegin");
        /// <summary>
        /// Key of the entry holding the AccountInfo that this history row refers to.
        /// </summary>
        public static readonly FieldDescriptor MoField = new FieldDescriptor("Mo");
        /// <summary>
        /// МО (История изменения уровня МО)/Уровень МО
        /// </summary>
        public static readonly FieldDescriptor MoLevelField = new FieldDescriptor("MoLevel");


        /// <summary>
        /// Binds the record to the fixed data name FIES.MO_LEVEL_HISTORY; derived types use the
        /// string constructor instead.
        /// </summary>
        public MoLevelHistoryEntity() : base("FIES.MO_LEVEL_HISTORY")
        {
        }

        protected MoLevelHistoryEntity(string DataName) : base(DataName)
        {
        }

        protected MoLevelHistoryEntity(ObjectDefinition od, DataContext apartment, object pkValue) : base(od, apartment, pkValue)
        {
        }

        protected MoLevelHistoryEntity(SerializationInfo info, StreamingContext context) : base(info, context)
        {
        }

        protected override EntityRecord CreateInstance(ObjectDefinition od, DataContext apartment, object pkValue)
        {
            return new MoLevelHistoryEntity(od, apartment, pkValue);
        }

        protected override EntityRecord CreateEmpty()
        {
            // Keeps DataName, so an empty copy made from a derived instance stays bound to the
            // same record name.
            return new MoLevelHistoryEntity(DataName);
        }


        /// <summary>
        /// МО (История изменения уровня МО)/Идентификатор записи
        /// </summary>
        public IdField MoLevelHistoryID 
        {
            get {return (IdField) Data["MoLevelHistoryID"];}
        }
        /// <summary>
        /// МО (История изменения уровня МО)/Дата изменения уровня с
        /// </summary>
        public DateTimeField DateBegin 
        {
            // Returns the field object rather than its stored date.
            get {return (DateTimeField) Data["DateBegin"];}
        }
        
        public AccountInfo Mo
        {
            get
            {
                // A null Value casts to null; a value of any other type throws
                // InvalidCastException.
                return (AccountInfo)Data["Mo"].Value;
            }
            set
            {
                // Writes into the existing entry's Value rather than replacing the entry in Data.
                Data["Mo"].Value = value;
            }
        }

        /// <summary>
        /// МО (История изменения уровня МО)/Уровень МО
        /// </summary>
        public MoLevelEntity MoLevel
        {
            get
            {
                // Same cast rule as Mo: null passes through, and a value that is not a
                // MoLevelEntity throws.
                return (MoLevelEntity)Data["MoLevel"].Value;
            }
            set
            {
                Data["MoLevel"].Value = value;
            }
        }
    }
}
