using System;
using DataObjects;

/// <summary>A field of a section of the dictionary, as a record standing for the field.</summary>
[Serializable]
public class SectionField : Account
{
    public SectionField(FieldDefinition definition) : base(definition)
    {
    }
}
