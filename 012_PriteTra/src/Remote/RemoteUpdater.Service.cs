using __n0c690e4bc146ca4f57afa197;

namespace Remote
{
    public partial class RemoteUpdater
    {
        /// <summary>
        /// Proxy of the update service named by Configuration.ServerUrl().
        /// </summary>
        private IRemoteUpdateService bj;
    }
}
