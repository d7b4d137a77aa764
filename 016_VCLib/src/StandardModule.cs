/// <summary>
/// A client module of the standard kind (the administrator's module is one): found, created and
/// initialised by the module catalog like any ClientModuleBase.
/// </summary>
public abstract class StandardModule : ClientModuleBase
{
}
