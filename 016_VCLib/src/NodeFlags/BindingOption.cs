using System;

namespace NodeFlags
{
    /// <summary>
    /// An option in a binding path that names no column: how the bound value is shown or edited
    /// (one-way, editable, its format) or the record itself. A path skips it when it is read.
    /// </summary>
    [Serializable]
    public class BindingOption : ArgumentValue
    {
        public BindingOption(string name)
        {
            if (string.IsNullOrEmpty(name))
                throw new ArgumentNullException("name");
            Name = name;
        }

        public string Name { get; private set; }

        public override ConfigOption ToOption()
        {
            return new PriteTra.Expression.PathOption(Name);
        }

        public override bool Equals(object obj)
        {
            var other = obj as BindingOption;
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
