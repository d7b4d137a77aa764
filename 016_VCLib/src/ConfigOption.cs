using System;

/// <summary>
/// An element of a path or of a query expression: a column (FieldDescriptor), an object name
/// (EntityName), a value (ArrayValue) or a nested expression.
/// </summary>
[Serializable]
public abstract class ConfigOption
{
}
