using System;
using DataObjects;
using DataSources;

/// <summary>A link field of a section of the dictionary: its values are records of the target section.</summary>
[Serializable]
public class ReferenceField : SectionField
{
    public ReferenceField(FieldDefinition definition) : base(definition)
    {
    }

    /// <summary>The section the link points to.</summary>
    public ConfigSection GetTargetSection()
    {
        return new ConfigSection(DataSourceProvider.GetInstance().GetDefinition(GetDefinition().Target));
    }
}
