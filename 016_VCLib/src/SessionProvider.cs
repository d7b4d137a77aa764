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
}
