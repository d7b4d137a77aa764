using System;
using System.Collections.Generic;

/// <summary>
/// The transfer types (objects that travel between client and server) by name; a callback, when
/// given, hears of the registration.
/// </summary>
public static class TypeRegistry
{
    private static readonly Dictionary<string, Type> types = new Dictionary<string, Type>();

    public static void Register<T>(string name, RegistrationCallback callback)
    {
        lock (types)
            types[name] = typeof(T);
        if (callback != null)
            callback(name, typeof(T));
    }
}

/// <summary>Hears that a transfer type was registered under a name.</summary>
public delegate void RegistrationCallback(string name, Type type);
