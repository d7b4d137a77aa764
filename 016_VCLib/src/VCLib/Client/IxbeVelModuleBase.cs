namespace VCLib.Client
{
    /// <summary>
    /// A part of the client (IxbeVel, …) that ModuleStarter starts, the client's twin of the
    /// server's PluginBase: it initialises its services and registers its client modules
    /// (ModuleRegistry), and hears of the client's start (OnInitialize before the client modules
    /// are created, OnConfigure after) and stop (OnShutdown). The module catalog finds and creates
    /// it.
    /// </summary>
    public abstract class IxbeVelModuleBase
    {
        protected IxbeVelModuleBase(ModuleStarter starter)
        {
            Starter = starter;
        }

        public ModuleStarter Starter { get; private set; }

        /// <summary>The register the part puts its client modules in.</summary>
        public ModuleRegistry ModuleRegistry
        {
            get { return Starter.ModuleRegistry; }
        }

        /// <summary>The code of the part; its client modules are registered under it.</summary>
        public abstract string ModuleName { get; }

        public virtual void InitializeServices()
        {
        }

        public virtual void RegisterModules()
        {
        }

        public virtual void OnInitialize()
        {
        }

        public virtual void OnConfigure()
        {
        }

        public virtual void OnShutdown()
        {
        }
    }
}
