using System;
using System.Collections;
using System.Linq;
using PriteTra.Expression;

/// <summary>
/// A comparison of two expression elements (a column or path with a value, a function call, a
/// record reference or a sub-request). Comparing with a null value tests for null; negate turns
/// the comparison around.
/// </summary>
[Serializable]
public class BinaryExpression : Lexem
{
    public BinaryExpression(ConfigOption left, ConfigOption right, OperatorKind kind = OperatorKind.Equal)
    {
        Left = left;
        Right = right;
        Kind = kind;
    }

    public BinaryExpression(ConfigOption left, ConfigOption right, bool negate) : this(left, right)
    {
        Negate = negate;
    }

    public ConfigOption Left { get; private set; }
    public ConfigOption Right { get; private set; }
    public OperatorKind Kind { get; private set; }
    public bool Negate { get; set; }

    public override object Evaluate(object target, Hashtable parameters)
    {
        object left = AsValue(EvaluateOption(Left, target, parameters));
        object right = AsValue(EvaluateOption(Right, target, parameters));
        bool result;
        if (Kind == OperatorKind.In)
            result = right is IEnumerable && ((IEnumerable)right).Cast<object>().Any(v => Equals(Normalize(AsValue(v)), Normalize(left)));
        else if (left == null || right == null)
            result = Kind == OperatorKind.Equal ? left == right : Kind == OperatorKind.NotEqual && left != right;
        else
        {
            int order = Comparer.DefaultInvariant.Compare(Normalize(left), Normalize(right));
            switch (Kind)
            {
                case OperatorKind.NotEqual: result = order != 0; break;
                case OperatorKind.Less: result = order < 0; break;
                case OperatorKind.LessOrEqual: result = order <= 0; break;
                case OperatorKind.Greater: result = order > 0; break;
                case OperatorKind.GreaterOrEqual: result = order >= 0; break;
                default: result = order == 0; break;
            }
        }
        return Negate ? !result : result;
    }

    private static object Normalize(object value)
    {
        if (value is int || value is long || value is short || value is byte || value is double || value is float)
            return Convert.ToDecimal(value);
        return value;
    }

    public override string ToString()
    {
        return (Negate ? "not " : "") + Left + " " + Kind + " " + Right;
    }
}
