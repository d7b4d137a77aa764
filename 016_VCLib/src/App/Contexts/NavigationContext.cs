using System;
using System.Collections;
using System.Linq;
using EntityFactories;

namespace App.Contexts
{
    /// <summary>
    /// The condition a lookup or a chooser narrows its records by (FilterBuilder is the filter
    /// built of conditions). On the client it can also be evaluated for a record in memory.
    /// </summary>
    [Serializable]
    public abstract class NavigationContext : NodeFlags.ArgumentValue
    {
        /// <summary>The value of the expression for the record (a filter: true when the record meets it).</summary>
        public virtual object Evaluate(EntityRecord record, object context)
        {
            throw new NotSupportedException(GetType().Name + " is evaluated by the server only.");
        }

        /// <summary>The columns of a list as an expression: its value for a record is the row of the values at the columns' paths.</summary>
        public static explicit operator NavigationContext(IndexProvider columns)
        {
            return columns == null ? null : new ColumnRow(columns);
        }

        /// <summary>True when the condition (a filter or a CommandBinding) holds for the record.</summary>
        internal static bool Holds(NodeFlags.ArgumentValue condition, EntityRecord record)
        {
            if (condition == null)
                return true;
            var nested = condition as NavigationContext;
            if (nested != null)
                return (bool)nested.Evaluate(record, null);
            var binding = condition as CommandBinding;
            if (binding == null)
                throw new NotSupportedException(condition.GetType().Name + " is evaluated by the server only.");
            if (!binding.Enabled)
                return true;
            object left = Comparable(binding.Key.GetValue(record));
            var constant = binding.Value as ValueHolder;
            object right = Comparable(constant != null ? constant.Value : binding.Value.GetValue(record));
            bool result;
            switch (binding.Comparison.Kind)
            {
                case OperatorKind.Equal: result = Equals(left, right); break;
                case OperatorKind.NotEqual: result = !Equals(left, right); break;
                case OperatorKind.In: result = right is IEnumerable && !(right is string) && ((IEnumerable)right).Cast<object>().Select(Comparable).Contains(left); break;
                default:
                    if (left == null || right == null)
                        return false;
                    int order = Comparer.Default.Compare(left, Convert.ChangeType(right, left.GetType()));
                    result = binding.Comparison.Kind == OperatorKind.Less ? order < 0
                        : binding.Comparison.Kind == OperatorKind.LessOrEqual ? order <= 0
                        : binding.Comparison.Kind == OperatorKind.Greater ? order > 0
                        : order >= 0;
                    break;
            }
            return binding.Comparison.Negate ? !result : result;
        }

        /// <summary>A record compares by its key.</summary>
        private static object Comparable(object value)
        {
            var record = value as EntityRecord;
            return record != null ? record.PrimaryKey : value;
        }

        [Serializable]
        private sealed class ColumnRow : NavigationContext
        {
            private readonly IndexProvider columns;

            public ColumnRow(IndexProvider columns)
            {
                this.columns = columns;
            }

            public override object Evaluate(EntityRecord record, object context)
            {
                return columns.Select(path => path.GetValue(record)).ToArray();
            }

            public override ConfigOption ToOption()
            {
                throw new NotSupportedException("A row of columns is read on the client.");
            }
        }
    }
}
