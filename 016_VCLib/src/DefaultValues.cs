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

    /// <summary>Today's date (the date an empty date box takes on Enter).</summary>
    public static System.DateTime GetCurrentDate()
    {
        return System.DateTime.Today;
    }
}
