using System;
using System.Collections.Generic;
using System.Linq;
using NodeFlags;

namespace Collections2
{
    /// <summary>
    /// A path of keys from a record: each key but the last names a link or a child set, the last
    /// one the column read (a single key is the column itself).
    /// </summary>
    [Serializable]
    public class ArgumentList : ArgumentValue
    {
        private readonly List<ArgumentValue> items = new List<ArgumentValue>();
        private int ownerQueryLevel;

        public ArgumentList(params ArgumentValue[] values)
        {
            if (values == null)
                throw new ArgumentNullException("values");
            foreach (ArgumentValue value in values)
            {
                var nested = value as ArgumentList;
                if (nested != null)
                    items.AddRange(nested.items);
                else if (value != null)
                    items.Add(value);
            }
            if (items.Count == 0)
                throw new ArgumentException("A path needs at least one key.", "values");
        }

        /// <summary>The keys of the path, first to last.</summary>
        public IList<ArgumentValue> Items
        {
            get { return items.AsReadOnly(); }
        }

        public int Count
        {
            get { return items.Count; }
        }

        /// <summary>The part of the path of count keys from start.</summary>
        public ArgumentList Slice(int start, int count)
        {
            return new ArgumentList(items.GetRange(start, count).ToArray());
        }

        /// <summary>The path followed by the keys (at its end, or before it when atEnd is false).</summary>
        public ArgumentList Extend(bool atEnd, params ArgumentValue[] keys)
        {
            var all = new List<ArgumentValue>();
            if (!atEnd)
                all.AddRange(keys);
            all.AddRange(items);
            if (atEnd)
                all.AddRange(keys);
            return new ArgumentList(all.ToArray());
        }

        public int GetCount()
        {
            return items.Count;
        }

        public override ConfigOption ToOption()
        {
            // A closing Cascade (BindingMode.Everything) asks for the whole record at the path: the path reads that record.
            if (items.Count > 1 && NodeKinds.BindingMode.Cascade.Equals(items[items.Count - 1]))
                return new ArgumentList(items.Take(items.Count - 1).ToArray()) { ownerQueryLevel = ownerQueryLevel }.ToOption();
            if (ownerQueryLevel > 0)
                return new PriteTra.Expression.Path(items.Select(i => i.ToOption()).ToArray()) { OwnerQueryLevel = ownerQueryLevel };
            if (items.Count == 1)
                return items[0].ToOption();
            return new PriteTra.Expression.Path(items.Select(i => i.ToOption()).ToArray());
        }

        /// <summary>In a sub-query's filter: 1 makes the path read from the record of the enclosing query (0: its own record).</summary>
        public void SetAlias(int level)
        {
            if (level < 0)
                throw new ArgumentOutOfRangeException("level");
            ownerQueryLevel = level;
        }

        public override bool Equals(object obj)
        {
            var other = obj as ArgumentList;
            return other != null && other.items.SequenceEqual(items);
        }

        public override int GetHashCode()
        {
            return items.Aggregate(17, (h, i) => h * 31 + i.GetHashCode());
        }

        public override string ToString()
        {
            return string.Join(".", items.Select(i => i.ToString()));
        }

        /// <summary>The path followed by the keys of the other paths: a new path when asNew, else this one lengthened.</summary>
        public ArgumentList Combine(bool asNew, params ArgumentList[] others)
        {
            ArgumentList result = asNew ? new ArgumentList(this) { ownerQueryLevel = ownerQueryLevel } : this;
            foreach (ArgumentList other in others)
                if (other != null)
                    result.items.AddRange(other.items);
            return result;
        }

        /// <summary>Shortens the path to its first count keys.</summary>
        public void SetCount(int count)
        {
            if (count < 0 || count > items.Count)
                throw new ArgumentOutOfRangeException("count");
            items.RemoveRange(count, items.Count - count);
        }
    }
}
