using System;
using DataObjects;
using EntityFactories;

/// <summary>
/// A yes/no column.
/// </summary>
[Serializable]
public class FlagValue : Fields.DataField
{
    public FlagValue(EntityRecord owner, FieldDefinition definition) : base(owner, definition) { }

    public new bool? Value
    {
        get { return (bool?)base.Value; }
        set { base.Value = value; }
    }

    /// <summary>True only when the column holds true.</summary>
    public bool IsTrue()
    {
        return Value == true;
    }
}
