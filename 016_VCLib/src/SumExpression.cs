using System;
using System.Collections;
using PriteTra.Expression;

/// <summary>
/// The sum of a column over the rows of a group, as a field of a DataRequest (SQL SUM). On one
/// record it is the column's value; on a list of records, the sum of their values.
/// </summary>
[Serializable]
public class SumExpression : Lexem
{
    public SumExpression(ConfigOption argument)
    {
        Argument = argument;
    }

    public ConfigOption Argument { get; private set; }

    public override object Evaluate(object target, Hashtable parameters)
    {
        var records = target as IEnumerable;
        if (records == null)
            return AsValue(EvaluateOption(Argument, target, parameters));
        decimal? sum = null;
        foreach (object record in records)
        {
            object value = AsValue(EvaluateOption(Argument, record, parameters));
            if (value != null)
                sum = (sum ?? 0) + Convert.ToDecimal(value);
        }
        return sum;
    }

    public override string ToString()
    {
        return "sum(" + Argument + ")";
    }
}
