using System;
using DataObjects;
using EntityFactories;

namespace Fields
{
    /// <summary>
    /// The value of one column of a record. The typed fields (IdField, FolderRef, IntegerField,
    /// StatusField, DateTimeField, FlagValue, Amount, links and child sets) derive from it; the
    /// record's field bag hands them out by column name.
    /// </summary>
    [Serializable]
    public class DataField : ItemFlags
    {
        private object value;

        public DataField(EntityRecord owner, FieldDefinition definition)
        {
            Owner = owner;
            Definition = definition;
        }

        public EntityRecord Owner { get; private set; }
        public FieldDefinition Definition { get; private set; }
        public string Name { get { return Definition.Name; } }

        /// <summary>True once the value was set after the record was loaded or created.</summary>
        public bool IsChanged { get; internal set; }

        /// <summary>Marks the field changed or unchanged; a save writes only the changed fields of a stored record.</summary>
        public void SetChanged(bool changed)
        {
            IsChanged = changed;
        }

        /// <summary>True while the owner computes the field.</summary>
        internal bool Computing;

        public virtual object Value
        {
            get
            {
                Compute();
                return value;
            }
            set
            {
                this.value = ConvertValue(value);
                IsChanged = true;
            }
        }

        /// <summary>Lets the owner compute a computed field before it is read.</summary>
        protected void Compute()
        {
            if (Definition.Computed && !Computing)
                Owner.ComputeField(this);
        }

        /// <summary>The stored form of the value (for a link: the key of the referenced record).</summary>
        internal virtual object RawValue
        {
            get { return value; }
            set { this.value = value is DBNull ? null : value; }
        }

        /// <summary>A locked field is shown read-only by the client's editors.</summary>
        public bool IsLocked { get; private set; }

        public void SetLocked(bool locked)
        {
            IsLocked = locked;
        }

        public bool IsDisabled()
        {
            return IsLocked;
        }

        public bool IsHidden()
        {
            return Definition.Hidden;
        }

        public void SetValue(object newValue)
        {
            Value = newValue;
        }

        /// <summary>Sets the value only while the field is still empty.</summary>
        public void SetDefaultValue(object defaultValue)
        {
            if (IsNull())
                Value = defaultValue;
        }

        public bool IsNull()
        {
            return RawValue == null;
        }

        public virtual bool IsEmpty()
        {
            return IsNull();
        }

        protected virtual object ConvertValue(object newValue)
        {
            if (newValue == null || newValue is DBNull)
                return null;
            Type type = Definition.ValueType;
            if (type.IsInstanceOfType(newValue))
                return newValue;
            if (type == typeof(Guid))
                return newValue is string ? new Guid((string)newValue) : (Guid)newValue;
            if (newValue is Enum)
                newValue = System.Convert.ToInt32(newValue);
            return System.Convert.ChangeType(newValue, type, System.Globalization.CultureInfo.InvariantCulture);
        }

        public override string ToString()
        {
            return RawValue == null ? string.Empty : System.Convert.ToString(RawValue, System.Globalization.CultureInfo.InvariantCulture);
        }
    }
}
