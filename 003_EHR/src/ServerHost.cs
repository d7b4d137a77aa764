/// <summary>
/// Keeps one shared AppStarter: Start points its lookup delegate here, registers it, attaches two
/// handlers and then starts it; Stop stops it.
/// </summary>
public static class ServerHost
{
    static AppStarter starter;
    public static void Start()
    {
        AppStarter.GetStarter = GetStarter;
        starter = new AppStarter(true);
        StarterRegistry.Register(starter);
        starter.AddHandler(new StarterObserver(starter));
        starter.AddHandler(new StarterMonitor(starter));
        starter.Start();
    }
    public static AppStarter GetStarter()
    {
        return starter;
    }
    public static void Stop()
    {
        // The field is null until Start has run, so calling Stop before Start does nothing.
        if (starter != null)
            starter.Stop();
    }
}
