using System;
using System.Collections;
using PriteTra.Expression;

/// <summary>
/// The greatest value of a column over the rows of a group, as a field of a DataRequest (SQL MAX).
/// On one record it is the column's value; on a list of records, the greatest of their values.
/// </summary>
[Serializable]
public class MaxParameter : Lexem
{
    public MaxParameter(ConfigOption argument)
    {
        Argument = argument;
    }

    public ConfigOption Argument { get; private set; }

    public override object Evaluate(object target, Hashtable parameters)
    {
        var records = target as IEnumerable;
        if (records == null)
            return AsValue(EvaluateOption(Argument, target, parameters));
        object max = null;
        foreach (object record in records)
        {
            object value = AsValue(EvaluateOption(Argument, record, parameters));
            if (value != null && (max == null || Comparer.DefaultInvariant.Compare(value, max) > 0))
                max = value;
        }
        return max;
    }

    public override string ToString()
    {
        return "max(" + Argument + ")";
    }
}
