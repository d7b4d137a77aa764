using System;
using DataObjects;
using EntityFactories;

/// <summary>
/// A decimal (money or quantity) column.
/// </summary>
[Serializable]
public class Amount : Fields.DataField
{
    public Amount(EntityRecord owner, FieldDefinition definition) : base(owner, definition) { }

    public new decimal? Value
    {
        get { return (decimal?)base.Value; }
        set { base.Value = value; }
    }
}
