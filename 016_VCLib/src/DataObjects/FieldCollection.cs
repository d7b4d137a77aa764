using System;
using System.Collections;
using System.Collections.Generic;
using EntityFactories;
using Fields;

namespace DataObjects
{
    /// <summary>
    /// The field bag of a record: one field object per column or child set of its definition,
    /// found by column name (case-insensitive) or by FieldDescriptor.
    /// </summary>
    [Serializable]
    public class FieldCollection : IEnumerable<DataField>
    {
        private readonly Dictionary<string, DataField> fields = new Dictionary<string, DataField>(StringComparer.OrdinalIgnoreCase);
        private readonly List<DataField> ordered = new List<DataField>();

        public FieldCollection(EntityRecord owner, ObjectDefinition definition)
        {
            foreach (FieldDefinition field in definition.Fields)
            {
                DataField value = Create(owner, field);
                fields[field.Name] = value;
                ordered.Add(value);
            }
        }

        public DataField this[string name]
        {
            get
            {
                DataField field;
                if (name == null || !fields.TryGetValue(name, out field))
                    throw new KeyNotFoundException("The record has no field " + name);
                return field;
            }
        }

        public DataField this[Schema.FieldDescriptor descriptor]
        {
            get { return this[descriptor.GetColumnName()]; }
        }

        public bool Contains(string name)
        {
            return fields.ContainsKey(name);
        }

        public IEnumerator<DataField> GetEnumerator()
        {
            return ordered.GetEnumerator();
        }

        IEnumerator IEnumerable.GetEnumerator()
        {
            return GetEnumerator();
        }

        private static DataField Create(EntityRecord owner, FieldDefinition field)
        {
            switch (field.Kind)
            {
                case FieldKind.Id: return new KeyFields.IdField(owner, field);
                case FieldKind.Text: return new TextFields.FolderRef(owner, field);
                case FieldKind.Integer: return new IntegerField(owner, field);
                case FieldKind.Status: return new EnumFields.StatusField(owner, field);
                case FieldKind.DateTime: return new TimeFields.DateTimeField(owner, field);
                case FieldKind.Flag: return new FlagValue(owner, field);
                case FieldKind.Amount: return new Amount(owner, field);
                case FieldKind.Link: return new LinkField(owner, field);
                case FieldKind.Binary: return new DataField(owner, field);
                default: return new PlanValueSmoSet(owner, field);
            }
        }
    }
}
