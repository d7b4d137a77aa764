using System;

namespace PriteTra.Expression
{
    /// <summary>
    /// A segment of a path that names no column (NodeFlags.BindingOption): reading the path
    /// stays on the record it has reached.
    /// </summary>
    [Serializable]
    public class PathOption : ConfigOption
    {
        public PathOption(string name)
        {
            Name = name;
        }

        public string Name { get; private set; }

        public override bool Equals(object obj)
        {
            var other = obj as PathOption;
            return other != null && other.Name == Name;
        }

        public override int GetHashCode()
        {
            return Name.GetHashCode();
        }

        public override string ToString()
        {
            return Name;
        }
    }
}
