using System.Runtime.Remoting.Messaging;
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

    [System.ThreadStatic]
    private static EntityRecord callUser;

    private EntityRecord user;

    /// <summary>
    /// The user of the call being served on this thread (the server sets it from the process it
    /// runs, or takes it from the call's context), else the one set here. Setting it puts it in
    /// the logical call context too, so that it travels with every remoting call of this thread
    /// (the records saved and deleted through a remote data context as well as the processes).
    /// </summary>
    public EntityRecord CurrentUser
    {
        get
        {
            var sent = CallContext.GetData(Slot) as SentUser;
            return callUser ?? (sent == null ? null : sent.User) ?? user;
        }
        set
        {
            user = value;
            CallContext.SetData(Slot, value == null ? null : new SentUser { User = value });
        }
    }

    private const string Slot = "SessionProvider.CurrentUser";

    [System.Serializable]
    private class SentUser : ILogicalThreadAffinative
    {
        public EntityRecord User;
    }

    /// <summary>The user of the call this server thread serves (null when none); Process.User of the call.</summary>
    public EntityRecord CallUser
    {
        get { return callUser; }
        set { callUser = value; }
    }

    /// <summary>True when the signed-in user belongs to the group of that name (PermissionRoles).</summary>
    public bool HasRole(string role)
    {
        var user = CurrentUser as User;
        var group = user == null ? null : user.GetFields()["UsersGroup"].Value as EntityRecord;
        return group != null && string.Equals(group.GetFields()["Name"].Value as string, role, System.StringComparison.OrdinalIgnoreCase);
    }
}
