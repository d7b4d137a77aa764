using System;

/// <summary>
/// A value code of a status column (the code of one of its "Values") as a constant in an
/// expression, named with the data object and column it belongs to.
/// </summary>
[Serializable]
public class LookupValue : ArrayValue
{
    public LookupValue(int code, string entityName, string column) : base(code)
    {
        EntityName = DataSources.DataSourceProvider.NormalizeName(entityName);
        Column = column;
    }

    public string EntityName { get; private set; }
    public string Column { get; private set; }
}
