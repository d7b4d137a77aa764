using System;

/// <summary>
/// The key an application object (a holder, a handler) is registered and found under: the
/// module or schema it belongs to and its name.
/// </summary>
[Serializable]
public class LookupKey
{
    public LookupKey(string module, string name)
    {
        Module = module;
        Name = name;
    }

    public string Module { get; private set; }
    public string Name { get; private set; }

    public override bool Equals(object obj)
    {
        var other = obj as LookupKey;
        return other != null && other.Module == Module && other.Name == Name;
    }

    public override int GetHashCode()
    {
        return (Module + "/" + Name).GetHashCode();
    }

    public override string ToString()
    {
        return Module + "/" + Name;
    }
}
