/// <summary>
/// A client handler of an operation (a process run from the client): a client module that the
/// module catalog finds, creates and initialises with the others; each handler names its
/// operation by a static IxbeVelKey.
/// </summary>
public abstract class BaseHandler : ClientModuleBase
{
}
