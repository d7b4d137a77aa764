using System;
using DataObjects;
using EntityFactories;

namespace Fields
{
    /// <summary>
    /// A reference to another record. It stores the key; Value loads the referenced record on
    /// first use through the owner's data context.
    /// </summary>
    [Serializable]
    public class LinkField : DataField
    {
        [NonSerialized]
        private EntityRecord target;
        private object key;

        public LinkField(EntityRecord owner, FieldDefinition definition) : base(owner, definition) { }

        public override object Value
        {
            get
            {
                Compute();
                if (target == null && key != null)
                    target = Owner.GetContext().Find(Definition.Target, key);
                return target;
            }
            set
            {
                EntityRecord record = value as EntityRecord;
                target = record;
                key = record != null ? record.PrimaryKey : ConvertValue(value);
                IsChanged = true;
            }
        }

        /// <summary>The referenced record the field holds, without loading it (null when only its key is known).</summary>
        internal EntityRecord HeldRecord
        {
            get { return target; }
        }

        internal override object RawValue
        {
            get { return key == null && target != null ? target.PrimaryKey : key; }
            set
            {
                key = value is DBNull ? null : value;
                target = null;
            }
        }
    }
}
