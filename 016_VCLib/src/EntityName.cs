using System;

/// <summary>
/// The data object a path starts from.
/// </summary>
[Serializable]
public class EntityName : ConfigOption
{
    public EntityName(string dataName)
    {
        DataName = DataSources.DataSourceProvider.NormalizeName(dataName);
    }

    public string DataName { get; private set; }

    public override bool Equals(object obj)
    {
        var other = obj as EntityName;
        return other != null && other.DataName == DataName;
    }

    public override int GetHashCode()
    {
        return DataName.GetHashCode();
    }

    public override string ToString()
    {
        return DataName;
    }
}
