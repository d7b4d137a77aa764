using System;
using System.Collections.Generic;
using System.Reflection;
using DataSources;
using EntityFactories;

/// <summary>
/// The application's registry of record classes by data name (FiesTypeRegistry and the other
/// registries fill it at start). A data name without a registered class gets plain records.
/// </summary>
public class AppContext
{
    private static readonly AppContext current = new AppContext();
    private readonly Dictionary<string, Type> types = new Dictionary<string, Type>(StringComparer.OrdinalIgnoreCase);

    public static AppContext Current
    {
        get { return current; }
    }

    public static AppContext GetInstance()
    {
        return current;
    }

    public void RegisterType(string dataName, Type type)
    {
        lock (types)
            types[DataSourceProvider.NormalizeName(dataName)] = type;
    }

    public Type FindType(string dataName)
    {
        Type type;
        lock (types)
            return types.TryGetValue(DataSourceProvider.NormalizeName(dataName), out type) ? type : null;
    }

    /// <summary>An unbound record of the class registered for the data name.</summary>
    public EntityRecord CreatePrototype(string dataName)
    {
        Type type = FindType(dataName) ?? typeof(RecordBase);
        const BindingFlags flags = BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic;
        if (type.GetConstructor(flags, null, new[] { typeof(string) }, null) != null)
            return (EntityRecord)Activator.CreateInstance(type, flags, null, new object[] { DataSourceProvider.NormalizeName(dataName) }, null);
        return (EntityRecord)Activator.CreateInstance(type, true);
    }
}
