using System;

namespace Schema
{
    /// <summary>
    /// A named column of a data object; records declare one static descriptor per column and use
    /// it in paths, queries, rules and to reach the field (record.GetFields()[descriptor]).
    /// </summary>
    [Serializable]
    public class FieldDescriptor : ExpressionType, Contracts.IMonthValue
    {
        public FieldDescriptor(string name) : base(name)
        {
        }

        /// <summary>A column read with arguments (a computed column with parameters).</summary>
        public FieldDescriptor(string name, ExpressionList arguments) : base(name)
        {
            Arguments = arguments;
        }

        public ExpressionList Arguments { get; private set; }

        public new string Name
        {
            get { return GetColumnName(); }
        }

        string Contracts.IMonthValue.GetColumnName()
        {
            return GetColumnName();
        }

        string Contracts.IMonthValue.GetDisplayName()
        {
            return GetColumnName();
        }

        bool Contracts.IMonthValue.IsExcluded()
        {
            return false;
        }
    }
}
