namespace VCLib.Server.WebProcessor
{
    /// <summary>
    /// The plug-in of the server's web processor. Nothing in this program sends it web requests, so
    /// it registers no component; it keeps its mode and takes part in the start and stop.
    /// </summary>
    public class WebProcessorStarter : PluginBase
    {
        public WebProcessorStarter(ServerStarter starter, WebProcessorMode mode) : base(starter)
        {
            Mode = mode;
        }

        public WebProcessorMode Mode { get; private set; }

        public override string SystemCode
        {
            get { return "WebProcessor"; }
        }
    }
}
