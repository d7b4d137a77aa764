using System;
using System.Collections.Generic;
using DataObjects;
using EntityFactories;
using Fields;

namespace PriteTra.UI
{
    /// <summary>
    /// Ties one data-bound control to one field of a record by a path of column names
    /// ("Name", "Region.Country"): reads the value at the end of the path and writes it back.
    /// A link on the way gives the record it references.
    /// </summary>
    public class DataControlConnector
    {
        private string dataPath;

        /// <summary>The dotted path from the form's record to the field (empty: not bound).</summary>
        public string DataPath
        {
            get { return dataPath; }
            set { dataPath = string.IsNullOrEmpty(value) ? null : value.Trim(); }
        }

        /// <summary>The record the control shows; null until the form binds it.</summary>
        public EntityRecord Record { get; set; }

        public bool IsBound
        {
            get { return Record != null && dataPath != null; }
        }

        /// <summary>The record that holds the last field of the path (null when a link on the way is empty).</summary>
        public EntityRecord Owner
        {
            get
            {
                if (!IsBound)
                    return null;
                string[] names = dataPath.Split('.');
                EntityRecord record = Record;
                for (int i = 0; i < names.Length - 1 && record != null; i++)
                    record = record.GetFields()[names[i]].Value as EntityRecord;
                return record;
            }
        }

        /// <summary>The name of the last field of the path.</summary>
        public string FieldName
        {
            get { return dataPath == null ? null : dataPath.Substring(dataPath.LastIndexOf('.') + 1); }
        }

        /// <summary>The field at the end of the path, or null.</summary>
        public DataField Field
        {
            get
            {
                EntityRecord owner = Owner;
                return owner == null || !owner.GetFields().Contains(FieldName) ? null : owner.GetFields()[FieldName];
            }
        }

        /// <summary>The metadata of the field at the end of the path, or null.</summary>
        public FieldDefinition Definition
        {
            get
            {
                DataField dataField = Field;
                return dataField == null ? null : dataField.Definition;
            }
        }

        /// <summary>The value at the end of the path (a link gives the referenced record).</summary>
        public object GetValue()
        {
            DataField dataField = Field;
            return dataField == null ? null : dataField.Value;
        }

        /// <summary>Writes the value into the field at the end of the path, when it changed.</summary>
        public void SetValue(object value)
        {
            DataField dataField = Field;
            if (dataField == null || dataField.IsLocked || dataField.Definition.Computed)
                return;
            if (value is string && ((string)value).Length == 0)
                value = null;
            object current = dataField.Value;
            if (Equals(current, value) || (current is EntityRecord && EntityRecord.AreEqual((EntityRecord)current, value as EntityRecord)))
                return;
            dataField.SetValue(value);
        }

        /// <summary>True when the field may not be edited (locked, computed or its link on the way is empty).</summary>
        public bool IsReadOnly
        {
            get
            {
                DataField dataField = Field;
                return dataField == null || dataField.IsLocked || dataField.Definition.Computed;
            }
        }

        /// <summary>The records a link field can point at: every stored record of its target.</summary>
        public List<EntityRecord> GetChoices()
        {
            FieldDefinition definition = Definition;
            if (definition == null || definition.Kind != FieldKind.Link)
                return new List<EntityRecord>();
            DataAccess.DataContext context = Record.GetContext();
            var query = new DataQuery(definition.Target);
            query.Context = context;
            return query.Execute();
        }
    }
}
