/// <summary>
/// A client module of the IxbeVel part of the client (the finance dictionaries' module is one):
/// found, created and initialised by the module catalog like any ClientModuleBase.
/// </summary>
public abstract class IxbeVelClientModule : ClientModuleBase
{
}
