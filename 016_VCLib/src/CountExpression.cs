using System;
using System.Collections;
using PriteTra.Expression;

/// <summary>The number of records a request reads (COUNT(*), an integer) as a field of the request.</summary>
[Serializable]
public class CountExpression : Lexem
{
    public override object Evaluate(object target, Hashtable parameters)
    {
        throw new NotSupportedException("A count is evaluated by the database.");
    }

    public override string ToString()
    {
        return "count(*)";
    }
}
