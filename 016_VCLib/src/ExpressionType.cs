using System;

/// <summary>
/// A column of a data object used in an expression: a named column (Schema.FieldDescriptor) or
/// one of the columns every object has (its key, its name, all columns).
/// </summary>
[Serializable]
public class ExpressionType : ConfigOption
{
    private readonly string columnName;

    protected ExpressionType(string columnName)
    {
        this.columnName = columnName;
    }

    /// <summary>The key column of the object the expression stands on.</summary>
    public static readonly ExpressionType IdField = new ExpressionType("@Id");
    public static readonly ExpressionType Id = IdField;
    /// <summary>The column named "Name".</summary>
    public static readonly ExpressionType Name = new ExpressionType("Name");
    /// <summary>Every stored column of the object.</summary>
    public static readonly ExpressionType All = new ExpressionType("@All");
    public static readonly ExpressionType AllColumns = All;
    /// <summary>The columns a list shows by default.</summary>
    public static readonly ExpressionType Default = new ExpressionType("@Default");
    /// <summary>The active records of an object (as a filter).</summary>
    public static readonly ExpressionType Active = new ExpressionType("@Active");
    /// <summary>The number (ObjectDefinition.Id) of the data object a record belongs to.</summary>
    public static readonly ExpressionType EntityType = new ExpressionType("@EntityType");

    public bool IsKey
    {
        get { return columnName == "@Id"; }
    }

    public bool IsAll
    {
        get { return columnName == "@All"; }
    }

    /// <summary>The column name; for the key, the object's key column.</summary>
    public string GetColumnName(DataObjects.ObjectDefinition definition)
    {
        return IsKey ? definition.KeyName : columnName;
    }

    public string GetColumnName()
    {
        return columnName;
    }

    public override bool Equals(object obj)
    {
        var other = obj as ExpressionType;
        return other != null && string.Equals(other.columnName, columnName, StringComparison.OrdinalIgnoreCase);
    }

    public override int GetHashCode()
    {
        return StringComparer.OrdinalIgnoreCase.GetHashCode(columnName);
    }

    public override string ToString()
    {
        return columnName;
    }
}
