using System.Collections.Generic;
using System.Linq;
using DataObjects;
using DataSources;
using EntityFactories;

/// <summary>
/// A data object as a section of the dictionary: its fields (as field records), its base and
/// derived sections, and whether its records form a nested-set hierarchy (TreeLevel, LeftIndex,
/// RightIndex).
/// </summary>
public class ConfigSection
{
    public const string LevelField = "TreeLevel";
    public const string LeftIndexField = "LeftIndex";
    public const string RightIndexField = "RightIndex";

    private readonly ObjectDefinition definition;
    private SectionFieldList fields;

    public ConfigSection(ObjectDefinition definition)
    {
        if (definition == null)
            throw new System.ArgumentNullException("definition");
        this.definition = definition;
    }

    /// <summary>The definition of the data object.</summary>
    public ObjectDefinition Definition
    {
        get { return definition; }
    }

    /// <summary>The number of the data object (ObjectDefinition.Id).</summary>
    public int GetId()
    {
        return definition.GetId();
    }

    /// <summary>The data name of the data object.</summary>
    public string GetName()
    {
        return definition.Name;
    }

    /// <summary>The title of the data object shown to the user.</summary>
    public string GetDisplayName()
    {
        return definition.GetTitle();
    }

    /// <summary>The title of the section (as a menu entry's caption).</summary>
    public string Caption
    {
        get { return GetDisplayName(); }
    }

    /// <summary>The data name of the section (as a menu entry's name).</summary>
    public string Name
    {
        get { return GetName(); }
    }

    /// <summary>The class code of the section: the number of its data object.</summary>
    public int Code
    {
        get { return GetId(); }
    }

    /// <summary>The sections deriving directly from this one (the dictionaries a catalogue section lists).</summary>
    public List<ConfigSection> Items
    {
        get
        {
            return DataSourceProvider.GetInstance().GetDefinitions()
                .Where(d => d.LinkParent == definition)
                .Select(d => new ConfigSection(d))
                .ToList();
        }
    }

    /// <summary>The section this one derives from, or null.</summary>
    public ConfigSection GetBase()
    {
        return definition.LinkParent == null ? null : new ConfigSection(definition.LinkParent);
    }

    /// <summary>Every section deriving from this one, directly or not.</summary>
    public List<ConfigSection> GetDescendants()
    {
        return DataSourceProvider.GetInstance().GetDefinitions()
            .Where(d => EntityRecord.IsAncestorOf(definition, d, true))
            .Select(d => new ConfigSection(d))
            .ToList();
    }

    /// <summary>True when the records form a nested-set tree (they have the level and both bounds).</summary>
    public bool IsHierarchical()
    {
        return definition.FindField(LevelField) != null
            && definition.FindField(LeftIndexField) != null
            && definition.FindField(RightIndexField) != null;
    }

    /// <summary>The names of the links of the section to a hierarchical section (the trees its records hang in).</summary>
    public string[] GetParentFields()
    {
        var names = new List<string>();
        foreach (FieldDefinition field in definition.Fields)
        {
            if (field.Kind != FieldKind.Link || string.IsNullOrEmpty(field.Target))
                continue;
            if (field.Owner != null && field.Owner != definition)
                continue;
            ObjectDefinition target = DataSourceProvider.GetInstance().FindDefinition(field.Target);
            if (target != null && new ConfigSection(target).IsHierarchical())
                names.Add(field.Name);
        }
        return names.ToArray();
    }

    /// <summary>The fields of the section.</summary>
    public SectionFieldList GetFields()
    {
        return fields ?? (fields = new SectionFieldList(definition));
    }

    /// <summary>The key field of the section.</summary>
    public Account GetKeyField()
    {
        return GetFields().GetField(definition.GetPrimaryKey().Name);
    }

    /// <summary>The stored records of the section as accounts.</summary>
    public AccountCatalog GetCollection()
    {
        return new AccountCatalog(this);
    }

    public AccountCatalog Catalog
    {
        get { return GetCollection(); }
    }

    public override bool Equals(object obj)
    {
        var other = obj as ConfigSection;
        return other != null && other.definition.Name == definition.Name;
    }

    public override int GetHashCode()
    {
        return definition.Name.GetHashCode();
    }

    public override string ToString()
    {
        return definition.Name;
    }
}
