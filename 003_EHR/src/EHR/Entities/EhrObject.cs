using System;
using System.Runtime.Serialization;
using DataAccess;
using DataObjects;
using EntityFactories;

namespace EHR.Entities
{
    /// <summary>
    /// A record of the EHR part (data names EHR.*): the base of the EHR record classes, and the
    /// class of the EHR objects that need no own class (EHR.EHR_RUS_TREE, the tree of the
    /// reference books).
    /// </summary>
    [Serializable]
    public class EhrObject : App.Records.PersistentRecord
    {
        /// <summary>The entity of a tree row of EHR.EHR_RUS_TREE (the number of its data object).</summary>
        public static readonly Schema.FieldDescriptor EentityIdColumn = new Schema.FieldDescriptor("Eentity_id");

        public EhrObject() : base("EHR.EHR_RUS_TREE")
        {
        }

        protected EhrObject(string dataName) : base(dataName)
        {
        }

        protected EhrObject(ObjectDefinition od, DataContext apartment, object pkValue) : base(od, apartment, pkValue)
        {
        }

        protected EhrObject(SerializationInfo info, StreamingContext context) : base(info, context)
        {
        }

        protected override EntityRecord CreateInstance(ObjectDefinition od, DataContext apartment, object pkValue)
        {
            return new EhrObject(od, apartment, pkValue);
        }

        protected override EntityRecord CreateEmpty()
        {
            return new EhrObject(GetDataName());
        }

        /// <summary>The key of the record (every EHR object has a Guid key).</summary>
        public Guid Id
        {
            get { return (Guid)PrimaryKey; }
        }

        /// <summary>The key of the record as text (null while it has none).</summary>
        public string GetKey()
        {
            return PrimaryKey == null ? null : PrimaryKey.ToString();
        }

        /// <summary>True when both records are there, of one data object, and every column of theirs holds the same value.</summary>
        public static bool HasSameAttributes(EhrObject first, EhrObject second)
        {
            if (first == null || second == null || first.Description != second.Description)
                return false;
            foreach (FieldDefinition field in first.Description.GetColumns())
                if (!Equals(first.GetFields()[field.Name].Value, second.GetFields()[field.Name].Value))
                    return false;
            return true;
        }

        /// <summary>The entity of a tree row (EHR.EHR_RUS_TREE): the number of the data object it stands for.</summary>
        public int? Eentity_id
        {
            get { return ((Fields.IntegerField)GetFields()[EentityIdColumn]).Value; }
        }
    }
}
