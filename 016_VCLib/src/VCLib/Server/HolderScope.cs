namespace VCLib.Server
{
    /// <summary>
    /// When a registered holder loads its data: at the server's start (Source) or on its first
    /// use (Proxy).
    /// </summary>
    public enum HolderScope
    {
        Source,
        Proxy
    }
}
