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
        get { return (bool?)base.Value ?? (nullable ? (bool?)null : false); }
        set { base.Value = value; }
    }

    private bool nullable = true;

    /// <summary>A field that is not nullable reads (and is stored) as false while it has no value.</summary>
    public void SetNullable(bool isNullable)
    {
        nullable = isNullable;
        if (!isNullable && IsNull())
            base.Value = false;
    }

    /// <summary>True only when the column holds true.</summary>
    public bool IsTrue()
    {
        return Value == true;
    }
}
