using System;
using DataObjects;

/// <summary>
/// What an expression gives when it is read on a data object: the column it ends at (Name) and
/// the field its value is read from (for a link, the key of the referenced data object).
/// </summary>
[Serializable]
public class ResultDescription
{
    public ResultDescription(FieldDefinition column)
    {
        Column = column;
    }

    /// <summary>The column the expression ends at.</summary>
    public FieldDefinition Column { get; private set; }

    public string Name
    {
        get { return Column.Name; }
    }

    /// <summary>The field the value is read from: the column itself, or the key of a link's target.</summary>
    public object GetField()
    {
        if (Column.Kind != FieldKind.Link)
            return Column;
        ObjectDefinition target = DataSources.DataSourceProvider.GetInstance().GetDefinition(Column.Target);
        return target.GetField(target.KeyName);
    }
}
