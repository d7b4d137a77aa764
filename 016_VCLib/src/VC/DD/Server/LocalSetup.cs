namespace VC.DD.Server
{
    /// <summary>
    /// Sets up this process as a client of the server: records are created on this side and
    /// go to the server to be stored (AppContext.IsServer stays false).
    /// </summary>
    public static class LocalSetup
    {
        public static void Startup()
        {
            AppContext.GetInstance().IsServer = false;
        }
    }
}
