using EntityFactories;

/// <summary>
/// The session of this process: the record of the signed-in user (set at login on the client,
/// per call on the server), null when nobody is signed in.
/// </summary>
public class SessionProvider
{
    private static readonly SessionProvider instance = new SessionProvider();

    public static SessionProvider Instance
    {
        get { return instance; }
    }

    public EntityRecord CurrentUser { get; set; }

    /// <summary>True when the signed-in user belongs to the group of that name (PermissionRoles).</summary>
    public bool HasRole(string role)
    {
        var user = CurrentUser as User;
        var group = user == null ? null : user.GetFields()["UsersGroup"].Value as EntityRecord;
        return group != null && string.Equals(group.GetFields()["Name"].Value as string, role, System.StringComparison.OrdinalIgnoreCase);
    }
}
