using System.Collections.Generic;
using DataObjects;
using DataSources;

/// <summary>
/// The fields of a section of the dictionary, each as a field record: a link to a hierarchical
/// section is a ParentField, another link a ReferenceField, any other field a SectionField.
/// </summary>
public class SectionFieldList
{
    private readonly ObjectDefinition definition;
    private readonly Dictionary<string, Account> cache = new Dictionary<string, Account>();

    public SectionFieldList(ObjectDefinition definition)
    {
        this.definition = definition;
    }

    /// <summary>The field named; throws when the section has none.</summary>
    public Account GetField(string name)
    {
        Account field;
        if (cache.TryGetValue(name, out field))
            return field;
        FieldDefinition fieldDefinition = definition.GetField(name);
        if (fieldDefinition.Kind == FieldKind.Link && !string.IsNullOrEmpty(fieldDefinition.Target))
        {
            ObjectDefinition target = DataSourceProvider.GetInstance().GetDefinition(fieldDefinition.Target);
            field = new ConfigSection(target).IsHierarchical() ? new ParentField(fieldDefinition) : new ReferenceField(fieldDefinition);
        }
        else
        {
            field = new SectionField(fieldDefinition);
        }
        cache[name] = field;
        return field;
    }
}
