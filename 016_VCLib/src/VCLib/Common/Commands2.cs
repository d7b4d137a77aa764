using System.Collections.Generic;
using System.Linq;
using VCLib.Server;

namespace VCLib.Common
{
    /// <summary>
    /// The server's commands reached by key. Save is the save command (registered by the FIES plug-in):
    /// the handlers of saved records take from it the schemes the server serves, to tell their
    /// clients of records that changed.
    /// </summary>
    public partial class Commands2 : ProcessBase
    {
        public static readonly LookupKey Save = new LookupKey("VCLib", "SaveCommand");

        /// <summary>The schemes of the running server: the platform's own (VCLib) and one per plug-in.</summary>
        public Scheme[] GetSchemes()
        {
            var codes = new List<string> { "VCLib" };
            ServerStarter starter = ServerStarter.GetServerStarter == null ? null : ServerStarter.GetServerStarter();
            if (starter != null)
                codes.AddRange(starter.Plugins.Select(p => p.SystemCode));
            return codes.Distinct().Select(c => new Scheme(c)).ToArray();
        }
    }
}
