using System;

/// <summary>
/// A registered application object: CreateInstance gives its one instance in this process,
/// made on first use.
/// </summary>
public class ObjectFactory
{
    private readonly Type type;
    private object instance;

    public ObjectFactory(LookupKey key, Type type)
    {
        Key = key;
        this.type = type;
    }

    public LookupKey Key { get; private set; }

    public object CreateInstance()
    {
        lock (this)
            return instance ?? (instance = Activator.CreateInstance(type));
    }
}
