namespace VCLib.Server
{
    /// <summary>
    /// A part of the server (FIES, EHR, IxbeVel, …) that ServerStarter starts: it registers its
    /// components (holders, handlers) and services, and hears of the server's start and stop.
    /// </summary>
    public abstract class PluginBase
    {
        protected PluginBase(ServerStarter starter)
        {
            Starter = starter;
        }

        public ServerStarter Starter { get; private set; }

        /// <summary>The register the plug-in puts its components in.</summary>
        public ProcessManager ProcessManager
        {
            get { return Starter.ProcessManager; }
        }

        /// <summary>The code of the part, as the event log and the logs name it.</summary>
        public abstract string SystemCode { get; }

        public virtual void RegisterComponents()
        {
        }

        public virtual void RegisterServices()
        {
        }

        public virtual void OnBeforeStart()
        {
        }

        public virtual void OnAfterStart()
        {
        }

        public virtual void OnStop()
        {
        }
    }
}
