using System;
using System.Linq;

namespace PriteTra.Data
{
    /// <summary>
    /// The key of a grid row: the values that tell the row apart, compared value by value.
    /// </summary>
    [Serializable]
    public class RowKey : IEquatable<RowKey>
    {
        private readonly object[] values;

        public RowKey(params object[] values)
        {
            this.values = values ?? new object[0];
        }

        public bool Equals(RowKey other)
        {
            return other != null && values.SequenceEqual(other.values);
        }

        public override bool Equals(object obj)
        {
            return Equals(obj as RowKey);
        }

        public override int GetHashCode()
        {
            int hash = 17;
            foreach (object value in values)
                hash = hash * 31 + (value?.GetHashCode() ?? 0);
            return hash;
        }
    }
}
