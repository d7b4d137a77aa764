using System;

/// <summary>
/// The key a handler of the IxbeVel part of the client is registered and found under: a
/// LookupKey of the module "IxbeVel" (the part's code) and the handler's name, its operation.
/// </summary>
[Serializable]
public class IxbeVelKey : LookupKey
{
    public const string ModuleName = "IxbeVel";

    public IxbeVelKey(string name) : base(ModuleName, name)
    {
    }
}
