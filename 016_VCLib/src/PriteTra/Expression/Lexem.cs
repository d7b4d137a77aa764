using System;
using System.Collections;
using System.Collections.Generic;

namespace PriteTra.Expression
{
    /// <summary>
    /// A node of an expression or a condition (paths, values, comparisons, groups, function calls,
    /// sub-queries). It can be evaluated on a record in memory, and SqlQueryBuilder turns it into SQL.
    /// </summary>
    [Serializable]
    public abstract class Lexem : ConfigOption
    {
        /// <summary>The value of the expression for the record (parameters by name, may be null).</summary>
        public abstract object Evaluate(object target, Hashtable parameters);

        public Lexem Clone()
        {
            return (Lexem)MemberwiseClone();
        }

        /// <summary>What the expression (a path) gives when it is read on the data object: the column it ends at.</summary>
        public global::ResultDescription GetResultDescription(DataObjects.ObjectDefinition definition)
        {
            var path = this as Path;
            if (path == null)
                throw new NotSupportedException("Only a path describes its result: " + this);
            List<string> names = path.GetNames(definition);
            for (int i = 0; i < names.Count - 1; i++)
                definition = DataSources.DataSourceProvider.GetInstance().GetDefinition(definition.GetField(names[i]).Target);
            return new global::ResultDescription(definition.GetField(names[names.Count - 1]));
        }

        /// <summary>The plain value of an evaluation result: the key of a record, the value of a constant (ArrayValue), else the value.</summary>
        public static object AsValue(object value)
        {
            var constant = value as ArrayValue;
            if (constant != null)
                return AsValue(constant.Value);
            var record = value as EntityFactories.EntityRecord;
            return record != null ? record.PrimaryKey : value;
        }

        /// <summary>Evaluates any expression element: a value stays a value, a column is read from the record.</summary>
        public static object EvaluateOption(ConfigOption option, object target, Hashtable parameters)
        {
            var lexem = option as Lexem;
            if (lexem != null)
                return lexem.Evaluate(target, parameters);
            var column = option as ExpressionType;
            if (column != null)
                return new Path(column).Evaluate(target, parameters);
            return null;
        }
    }
}
