using VCLib.Server;

namespace NSZ.Server
{
    /// <summary>
    /// The plug-in of the NSZ part of the server. That part is not in this program: the plug-in
    /// registers nothing and takes part in the start and stop.
    /// </summary>
    public class NSZServerStarter : PluginBase
    {
        public NSZServerStarter(ServerStarter starter) : base(starter)
        {
        }

        public override string SystemCode
        {
            get { return "NSZ"; }
        }
    }
}
