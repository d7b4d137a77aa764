using System;
using DataObjects;
using DataSources;

/// <summary>
/// The sections of the dictionary (ConfigSection) by the data name of their data object.
/// </summary>
public static class ConfigManager
{
    /// <summary>The section of the data object of the given name; an unknown name throws.</summary>
    public static ConfigSection GetSection(string name)
    {
        if (name == null)
            throw new ArgumentNullException("name");
        ObjectDefinition definition = DataSourceProvider.GetInstance().FindDefinition(name);
        if (definition == null)
            throw new ArgumentException("No data object \"" + name + "\".", "name");
        return new ConfigSection(definition);
    }
}
