using System;
using System.Runtime.Remoting.Messaging;
using EntityFactories;

/// <summary>
/// The session of this process: the record of the signed-in user (set at login on the client,
/// per call on the server), null when nobody is signed in. The user set on a thread travels with
/// that thread's calls to the server in the call context.
/// </summary>
public class SessionProvider
{
    private static readonly SessionProvider instance = new SessionProvider();

    [Serializable]
    private class UserSlot : ILogicalThreadAffinative
    {
        public EntityRecord User;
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
            var slot = CallContext.GetData(Slot) as UserSlot;
            return slot == null ? null : slot.User;
        }
        set
        {
            currentUser = value;
            CallContext.SetData(Slot, value == null ? null : new UserSlot { User = value });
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
