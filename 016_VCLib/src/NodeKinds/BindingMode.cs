using System;

namespace NodeKinds
{
    /// <summary>
    /// A column key by name: a bound control, a list column or a request names the column of
    /// its record with it. The well-known keys are the columns the panels bind by these names.
    /// </summary>
    [Serializable]
    public class BindingMode : NodeFlags.ArgumentValue
    {
        private readonly string column;

        public BindingMode(string column)
        {
            if (string.IsNullOrEmpty(column))
                throw new ArgumentNullException("column");
            this.column = column;
        }

        /// <summary>The column name.</summary>
        public string Column
        {
            get { return column; }
        }

        public override ConfigOption ToOption()
        {
            return new Schema.FieldDescriptor(column);
        }

        public static BindingMode Name { get; } = new BindingMode("Name");
        /// <summary>The key of the record itself (AccountState.Current).</summary>
        public static BindingMode CurrentField { get { return NodeInterop.AccountState.Current; } }
        public static BindingMode User { get; } = new BindingMode("User");
        public static BindingMode Port { get; } = new BindingMode("Port");
        public static BindingMode Code { get; } = new BindingMode("Code");
        public static BindingMode Second { get; } = new BindingMode("Second");
        public static BindingMode File { get; } = new BindingMode("File");
        public static BindingMode Folder { get; } = new BindingMode("Folder");
        public static BindingMode ShortName { get; } = new BindingMode("ShortName");

        /// <summary>Ends a load path (RecordLoader.Include): the record at the path is read with its child sets.</summary>
        public static BindingMode Cascade { get; } = new BindingMode("Cascade");
        /// <summary>The value is shown and not written back (an option of a binding path).</summary>
        public static NodeFlags.BindingOption OneWay { get; } = new NodeFlags.BindingOption("OneWay");

        /// <summary>The same as Cascade (the name the plan grid uses): a path ending in it reads the record it reaches whole; alone, the record's columns.</summary>
        public static BindingMode Everything { get { return Cascade; } }

        public override bool Equals(object obj)
        {
            var other = obj as BindingMode;
            return other != null && string.Equals(other.column, column, StringComparison.OrdinalIgnoreCase);
        }

        public override int GetHashCode()
        {
            return StringComparer.OrdinalIgnoreCase.GetHashCode(column);
        }

        public override string ToString()
        {
            return column;
        }
    }
}
