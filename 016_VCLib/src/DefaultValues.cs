using EntityFactories;

/// <summary>
/// The values of the client's session that screens use as defaults.
/// </summary>
public static class DefaultValues
{
    /// <summary>The record of the user connected to the server; null before the login.</summary>
    public static EntityRecord GetCurrentAccount()
    {
        VCLib.Server.UserConnection connection = ClientContext.TSServer.Connection;
        return connection == null ? null : connection.User;
    }
}
