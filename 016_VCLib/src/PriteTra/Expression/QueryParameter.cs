using System;
using System.Collections.Generic;

namespace PriteTra.Expression
{
    /// <summary>
    /// A parameter written in the text of an expression as @Name (LexemFactory): a constant whose
    /// value the caller sets before the expression runs (null until then).
    /// </summary>
    [Serializable]
    public class QueryParameter : ArrayValue
    {
        public QueryParameter(string name) : base((object)null)
        {
            Name = name;
        }

        public string Name { get; private set; }

        public void SetValue(ArrayValue value)
        {
            Value = value == null ? null : value.Value;
        }

        /// <summary>Adds the parameters of the expression to the list, each once.</summary>
        public static void Collect(ConfigOption expression, List<QueryParameter> parameters)
        {
            var parameter = expression as QueryParameter;
            if (parameter != null)
            {
                if (!parameters.Contains(parameter))
                    parameters.Add(parameter);
                return;
            }
            var comparison = expression as BinaryExpression;
            if (comparison != null)
            {
                Collect(comparison.Left, parameters);
                Collect(comparison.Right, parameters);
                return;
            }
            var arithmetic = expression as ArithmeticExpression;
            if (arithmetic != null)
            {
                Collect(arithmetic.Left, parameters);
                Collect(arithmetic.Right, parameters);
                return;
            }
            IEnumerable<ConfigOption> items = null;
            if (expression is DependencyBuilder)
                items = ((DependencyBuilder)expression).Items;
            else if (expression is ListValue)
                items = ((ListValue)expression).Items;
            else if (expression is CoalesceParameter)
                items = ((CoalesceParameter)expression).Items;
            if (items != null)
                foreach (ConfigOption item in items)
                    Collect(item, parameters);
        }

        public override string ToString()
        {
            return "@" + Name;
        }
    }
}
