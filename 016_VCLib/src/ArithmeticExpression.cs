using System;
using System.Collections;
using PriteTra.Expression;

/// <summary>
/// A sum, difference, product or quotient of two expression elements (formulas of the
/// records: coefficients, tariffs, rounding settings).
/// </summary>
[Serializable]
public class ArithmeticExpression : Lexem
{
    public ArithmeticExpression(ConfigOption left, char operation, ConfigOption right)
    {
        Left = left;
        Operation = operation;
        Right = right;
    }

    public ConfigOption Left { get; private set; }
    public char Operation { get; private set; }
    public ConfigOption Right { get; private set; }

    public override object Evaluate(object target, Hashtable parameters)
    {
        object left = AsValue(EvaluateOption(Left, target, parameters));
        object right = AsValue(EvaluateOption(Right, target, parameters));
        if (left == null || right == null)
            return null;
        decimal a = Convert.ToDecimal(left), b = Convert.ToDecimal(right);
        switch (Operation)
        {
            case '+': return a + b;
            case '-': return a - b;
            case '*': return a * b;
            default: return a / b;
        }
    }

    public override string ToString()
    {
        return "(" + Left + " " + Operation + " " + Right + ")";
    }
}
