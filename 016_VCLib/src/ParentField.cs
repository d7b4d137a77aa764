using System;
using DataObjects;

/// <summary>A link field to a hierarchical section: the node of the tree a record hangs under.</summary>
[Serializable]
public class ParentField : ReferenceField
{
    public ParentField(FieldDefinition definition) : base(definition)
    {
    }
}
