using System;

namespace PriteTra.Expression
{
    /// <summary>
    /// A segment of a path after a child set: the record at the given position of the set.
    /// </summary>
    [Serializable]
    public class IndexSegment : ConfigOption
    {
        public IndexSegment(int index)
        {
            if (index < 0)
                throw new ArgumentOutOfRangeException("index");
            Index = index;
        }

        public int Index { get; private set; }

        public override bool Equals(object obj)
        {
            var other = obj as IndexSegment;
            return other != null && other.Index == Index;
        }

        public override int GetHashCode()
        {
            return Index;
        }

        public override string ToString()
        {
            return "[" + Index + "]";
        }
    }
}
