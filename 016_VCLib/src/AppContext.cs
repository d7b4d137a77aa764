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
    private readonly Dictionary<LookupKey, ObjectFactory> objects = new Dictionary<LookupKey, ObjectFactory>();

    public AppContext()
    {
        RegisterType("VCLib.ENTITIES", typeof(ExtraField));
        RegisterType("VCLib.BASE_USERS", typeof(User));
        RegisterType("VCLib.ENTITY_COLUMNS", typeof(ItemColumn));
        RegisterType("VCLib.CHANGESET", typeof(ChangesetFields.ChangesetField));
        RegisterType("VCLib.CHANGE_TYPE", typeof(ChangeTypeFields.ChangeTypeField));
        RegisterType("VCLib.VALIDATION_CONDITION", typeof(ParameterValue));
        RegisterType("VCLib.BASE_USERS_GROUPS", typeof(UserGroups.UsersGroupRef));
        RegisterType("VCLib.THREE_PANEL_EVENTS", typeof(ThreePanelEvents));
        RegisterType("VCLib.FIVE_PANEL_EVENTS", typeof(FivePanelEvents));
        RegisterType("VCLib.PATH_KEYS", typeof(PathKeys));
        RegisterType("VCLib.MARKET_DATA_CONFIG", typeof(MarketDataConfig));
        RegisterType("VCLib.EXCHANGE", typeof(ColumnKeys));
        RegisterType("VCLib.EXCHANGE_ITEM", typeof(DataKeys));
        RegisterType("VCLib.LINE_ENTRY", typeof(LineEntry));
        RegisterType("VCLib.PLAN_GRID", typeof(ActionSource));
        RegisterType("VCLib.PLAN_GRID_ITEM", typeof(PlanGrid.PlanMonthRecord));
        RegisterType("VCLib.PLAN_GRID_VALUE", typeof(PlanGrid.PlanFieldKey));
        RegisterType("VCLib.PLAN_GRID_MONTHS", typeof(PlanGrid.MonthlyValues));
        RegisterType("Group", typeof(PlanGrid.PlanParameter));
        RegisterType("GroupSection", typeof(PlanGrid.PlanFilterRule));
        RegisterType("VCLib.RULE_REQUIREMENT", typeof(PlanGrid.RuleRequirement));
        RegisterType("VCLib.FILL_METHOD", typeof(PlanGrid.FillMethod));
        RegisterType("VCLib.PLAN_SECTION", typeof(PlanGrid.SectionDefinition));
    }

    /// <summary>True in the server process (set by the server host).</summary>
    public bool IsServer { get; set; }

    /// <summary>True when the local clock is the reference clock (the server, or a test run): no time is asked of the server.</summary>
    public bool IsTimeUtc()
    {
        return IsServer || IsTestMode;
    }

    /// <summary>True when the application runs its tests: no server is asked.</summary>
    public bool IsTestMode { get; set; }

    /// <summary>The data context the application's holders read from.</summary>
    public DataAccess.DataContext GetDefaultDefinition()
    {
        return DataAccess.DataContext.Current;
    }

    /// <summary>Registers an application object (a holder, a handler) under its key.</summary>
    public void RegisterObject(LookupKey key, Type type)
    {
        lock (objects)
            objects[key] = new ObjectFactory(key, type);
    }

    public ObjectFactory FindObject(LookupKey key)
    {
        ObjectFactory factory;
        lock (objects)
            if (objects.TryGetValue(key, out factory))
                return factory;
        throw new KeyNotFoundException("No application object is registered as " + key);
    }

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

    /// <summary>The data name a record class is registered for (null: none).</summary>
    public string FindDataName(Type type)
    {
        lock (types)
            foreach (KeyValuePair<string, Type> pair in types)
                if (pair.Value == type)
                    return pair.Key;
        return null;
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
