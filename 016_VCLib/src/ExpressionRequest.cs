using System;
using PriteTra.Expression;

/// <summary>
/// A request for the value of one expression over the records of a data object (SetSource):
/// GetRequest() reads it, one row per record, the value in the first column.
/// </summary>
[Serializable]
public class ExpressionRequest : DataRequest
{
    /// <summary>The data object the expression is read over.</summary>
    public void SetSource(string entityName)
    {
        SetEntityName(entityName);
    }

    /// <summary>The expression the request reads (its one field).</summary>
    public Lexem Expression
    {
        get { return Fields.Count == 0 ? null : (Lexem)Fields[0]; }
        set { Fields = new ExpressionList(new ConfigOption[] { value }); }
    }

    /// <summary>Reads the value of the expression for each record.</summary>
    public ValueTable GetRequest()
    {
        return new ValueTable(Execute());
    }
}
