using System;
using DataObjects;

/// <summary>A column key made from a column of a record's data object (its definition or its name).</summary>
[Serializable]
public class PlanRow : NodeKinds.BindingMode
{
    public PlanRow(string column) : base(column)
    {
    }

    public PlanRow(FieldDefinition definition) : base(definition.Name)
    {
    }
}
