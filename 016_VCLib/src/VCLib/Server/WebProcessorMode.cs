namespace VCLib.Server
{
    /// <summary>Which requests the web processor plug-in serves.</summary>
    public enum WebProcessorMode
    {
        None,
        All
    }
}
