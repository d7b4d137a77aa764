using System;

/// <summary>Whether a client module was found and initialised at the start.</summary>
public static class ModuleAvailability
{
    public static bool IsModuleActive(Type moduleType)
    {
        return ClientModules.ModuleCatalog.Instance != null && ClientModules.ModuleCatalog.Instance.IsInitialized(moduleType);
    }

    public static bool IsEnabled(Type moduleType)
    {
        return IsModuleActive(moduleType);
    }
}
