using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using EntityFactories;
using Fields;

namespace PriteTra.Expression
{
    /// <summary>
    /// A column reached from a record through its links: [link, link, …, column]. It may start
    /// with the EntityName of the record it stands on (an EntityName step of another data object
    /// gives null). OwnerQueryLevel 1 makes it refer to the record of the enclosing query (in a
    /// QueryCommand).
    /// </summary>
    [Serializable]
    public class Path : Lexem
    {
        private readonly List<ConfigOption> segments;

        public Path(params ConfigOption[] segments)
        {
            this.segments = new List<ConfigOption>();
            foreach (ConfigOption segment in segments)
            {
                var path = segment as Path;
                if (path != null)
                    this.segments.AddRange(path.segments);
                else
                    this.segments.Add(segment);
            }
        }

        public int OwnerQueryLevel { get; set; }

        public ConfigOption this[int index]
        {
            get { return Columns[index]; }
        }

        /// <summary>The column segments (an EntityName at the start is left out).</summary>
        public List<ConfigOption> Columns
        {
            get { return segments.Where(s => !(s is EntityName) && !(s is PathOption) && !(s is IndexSegment)).ToList(); }
        }

        public EntityName Root
        {
            get { return segments.FirstOrDefault() as EntityName; }
        }

        /// <summary>The column name of each segment.</summary>
        public List<string> GetNames(DataObjects.ObjectDefinition definition)
        {
            var names = new List<string>();
            foreach (ConfigOption segment in Columns)
            {
                var column = segment as ExpressionType;
                if (column != null)
                {
                    names.Add(column.GetColumnName(definition));
                    DataObjects.FieldDefinition field = definition.FindField(names[names.Count - 1]);
                    if (field != null && (field.Kind == DataObjects.FieldKind.Link || field.Kind == DataObjects.FieldKind.Set))
                        definition = DataSources.DataSourceProvider.GetInstance().GetDefinition(field.Target);
                }
                else
                    names.Add(((PathSegment)segment).Name);
            }
            return names;
        }

        /// <summary>
        /// The value at the end of the path: a column value, or the record a final link points at.
        /// A child set on the way gives the list of values of its records. An EntityName in the
        /// path gives null on a record of another data object; ExpressionType.All at the end
        /// gives the record itself.
        /// </summary>
        public override object Evaluate(object target, Hashtable parameters)
        {
            return Walk(target as EntityRecord, 0, null);
        }

        /// <summary>Reads the path ahead on the record; a child set on the way that is not loaded yet is read with the tree's filter for it.</summary>
        internal void Read(EntityRecord record, AttributeSet tree)
        {
            Walk(record, 0, tree);
        }

        private object Walk(EntityRecord record, int index, AttributeSet tree)
        {
            if (record == null)
                return null;
            if (index == segments.Count)
                return record;
            if (segments[index] is PathOption)
                return Walk(record, index + 1, tree);
            var entity = segments[index] as EntityName;
            if (entity != null)
                return EntityRecord.IsAncestorOf(DataSources.DataSourceProvider.GetInstance().FindDefinition(entity.DataName), record.Description, false) ? Walk(record, index + 1, tree) : null;
            var column = segments[index] as ExpressionType;
            if (column != null && (column.IsAll || ExpressionType.Default.Equals(column) || ExpressionType.Active.Equals(column)))
                return record;
            if (ExpressionType.EntityType.Equals(column))
                return record.Description.GetId();
            var keyed = column as Schema.FieldDescriptor;
            if (keyed != null && keyed.Arguments != null && !record.IsNew)
            {
                // A column read with arguments is computed by the database: the rest of the path is read there.
                var request = new DataRequest(record.GetDataName(), new BinaryExpression(ExpressionType.IdField, new ArrayValue(record.PrimaryKey)));
                request.Fields.Add(new Path(segments.Skip(index).ToArray()));
                List<object[]> rows = request.Execute();
                return rows.Count == 0 || rows[0][0] is DBNull ? null : rows[0][0];
            }
            string name = column != null ? column.GetColumnName(record.Description) : ((PathSegment)segments[index]).Name;
            DataField field = record.GetFields()[name];
            var set = field as PlanValueSmoSet;
            if (set != null)
            {
                Lexem filter = tree == null ? null : tree.FindFilter(new Path(segments.Take(index + 1).ToArray()));
                if (filter != null)
                    set.LoadFiltered(filter);
                var position = index + 1 < segments.Count ? segments[index + 1] as IndexSegment : null;
                if (position != null)
                    return position.Index < set.Count ? Walk(set[position.Index], index + 2, tree) : null;
                if (index == segments.Count - 1)
                    return new EntityCollection(set);
                return set.Select(child => Walk(child, index + 1, tree)).ToList();
            }
            if (field is LinkField)
                return Walk((EntityRecord)field.Value, index + 1, tree);
            return index == segments.Count - 1 ? field.Value : null;
        }

        /// <summary>Sets the value at the end of the path (links on the way must be set).</summary>
        public void Assign(EntityRecord record, object value)
        {
            List<ConfigOption> columns = Columns;
            for (int i = 0; i < columns.Count - 1 && record != null; i++)
                record = (EntityRecord)record.GetFields()[((ExpressionType)columns[i]).GetColumnName(record.Description)].Value;
            if (record != null)
                record.GetFields()[((ExpressionType)columns[columns.Count - 1]).GetColumnName(record.Description)].SetValue(value);
        }

        public override bool Equals(object obj)
        {
            var other = obj as Path;
            return other != null && other.OwnerQueryLevel == OwnerQueryLevel && other.Columns.SequenceEqual(Columns);
        }

        public override int GetHashCode()
        {
            return Columns.Aggregate(17, (h, s) => h * 31 + s.GetHashCode());
        }

        public override string ToString()
        {
            return string.Join(".", segments.Select(s => s.ToString()));
        }
    }
}
