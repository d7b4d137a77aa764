using System;
using System.Runtime.Remoting.Messaging;
using EntityFactories;

/// <summary>
/// The session of this process: the record of the signed-in user (set at login on the client,
/// per call on the server), null when nobody is signed in. The key of the user set on a thread
/// travels with that thread's calls to the server in the call context, where the user is read
/// from the platform's users.
/// </summary>
public class SessionProvider
{
    private static readonly SessionProvider instance = new SessionProvider();

    [Serializable]
    private class UserKey : ILogicalThreadAffinative
    {
        public Guid Key;
    }

    private const string Slot = "SessionProvider.CurrentUser";

    private EntityRecord currentUser;

    public static SessionProvider Instance
    {
        get { return instance; }
    }

    /// <summary>The session of this process (as Instance).</summary>
    public static SessionProvider GetCurrent()
    {
        return instance;
    }

    public EntityRecord CurrentUser
    {
        get
        {
            if (currentUser != null)
                return currentUser;
            var key = CallContext.GetData(Slot) as UserKey;
            return key == null ? null : VCLib.Server.UserCache.Users.Get(key.Key);
        }
        set
        {
            currentUser = value;
            if (value == null || value.PrimaryKey is Guid)
                CallContext.SetData(Slot, value == null ? null : new UserKey { Key = (Guid)value.PrimaryKey });
        }
    }

    /// <summary>True when the signed-in user belongs to the group of that name (PermissionRoles).</summary>
    public bool HasRole(string role)
    {
        var user = CurrentUser as User;
        var group = user == null ? null : user.GetFields()["UsersGroup"].Value as EntityRecord;
        return group != null && string.Equals(group.GetFields()["Name"].Value as string, role, System.StringComparison.OrdinalIgnoreCase);
    }
}
