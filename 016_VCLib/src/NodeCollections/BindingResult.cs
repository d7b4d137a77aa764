using System;
using System.Collections;
using System.Collections.Generic;
using NodeFlags;

namespace NodeCollections
{
    /// <summary>
    /// The keys (columns and paths) a bound panel or a request needs from its record, each once,
    /// in the order they were added.
    /// </summary>
    [Serializable]
    public class BindingResult : IEnumerable<ArgumentValue>
    {
        private readonly List<ArgumentValue> items = new List<ArgumentValue>();

        public BindingResult()
        {
        }

        public BindingResult(params ArgumentValue[] values)
        {
            foreach (ArgumentValue value in values)
                Add(value);
        }

        /// <summary>Adds a key unless it is there already.</summary>
        public void Add(ArgumentValue value)
        {
            if (value == null)
                throw new ArgumentNullException("value");
            if (!items.Contains(value))
                items.Add(value);
        }

        /// <summary>Adds a path (as Add).</summary>
        public void Include(Collections2.ArgumentList path)
        {
            Add(path);
        }

        public void AddField(ArgumentValue value)
        {
            Add(value);
        }

        /// <summary>Adds a column (a key or a path) to show.</summary>
        public void AddColumn(ArgumentValue value)
        {
            Add(value);
        }

        public void AddRange(BindingResult other)
        {
            foreach (ArgumentValue value in other)
                Add(value);
        }

        public bool Contains(ArgumentValue value)
        {
            return items.Contains(value);
        }

        public int Count
        {
            get { return items.Count; }
        }

        public IEnumerator<ArgumentValue> GetEnumerator()
        {
            return items.GetEnumerator();
        }

        IEnumerator IEnumerable.GetEnumerator()
        {
            return GetEnumerator();
        }

        /// <summary>The columns of the binding as a list of paths.</summary>
        public IndexProvider GetIndexes()
        {
            var indexes = new IndexProvider();
            foreach (ArgumentValue value in items)
                indexes.AddColumn(value);
            return indexes;
        }

        /// <summary>The sort keys of the rows read with these columns, or null for the query's order.</summary>
        public Collections2.ArgumentList Order { get; private set; }

        /// <summary>Sets the sort keys of the rows read with these columns (each key of the list in turn).</summary>
        public void SetOrder(Collections2.ArgumentList keys)
        {
            Order = keys;
        }
    }
}
