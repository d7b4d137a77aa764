using System;
using System.Collections;
using System.Linq;
using PriteTra.Expression;

/// <summary>
/// A call of an expression with argument values: Items[0] is the called expression (a parsed
/// stored expression or a sub-request), the other items are the arguments, passed to it as the
/// parameters "0", "1", … .
/// </summary>
[Serializable]
public class CallNode : Lexem
{
    public CallNode(ExpressionList items)
    {
        Items = items;
    }

    public ExpressionList Items { get; private set; }

    public override object Evaluate(object target, Hashtable parameters)
    {
        var arguments = new Hashtable();
        for (int i = 1; i < Items.Count; i++)
            arguments[(i - 1).ToString()] = EvaluateOption(Items[i], target, parameters);
        return EvaluateOption(Items[0], target, arguments);
    }

    public override string ToString()
    {
        return Items[0] + "(" + string.Join(", ", Items.Skip(1)) + ")";
    }
}
