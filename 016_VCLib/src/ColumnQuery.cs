using System;
using PriteTra.Expression;

/// <summary>
/// The query a computed column of a data object is defined by (Definition.Body); the metadata
/// defines no computed columns, so Body is null for every column.
/// </summary>
public class ColumnQuery
{
    public ColumnQuery(string dataName, Path column)
    {
        DataName = dataName;
        Column = column;
        Definition = new ColumnQueryDefinition();
    }

    public string DataName { get; private set; }
    public Path Column { get; private set; }
    public ColumnQueryDefinition Definition { get; private set; }

    public class ColumnQueryDefinition
    {
        public Lexem Body { get; set; }
    }
}
