using System;
using System.Collections.Generic;
using VCLib.Common.Logging;

namespace VCLib.Client
{
    /// <summary>
    /// Starts the parts of the client (IxbeVelModuleBase), the client's twin of the server's
    /// ServerStarter: Start lets each part initialise its services and register its client modules
    /// in the one ModuleRegistry, then calls OnInitialize; Configure (once the client modules are
    /// created) calls OnConfigure; Stop calls OnShutdown and releases the registry. A part that
    /// fails is logged and the others go on.
    /// </summary>
    public class ModuleStarter
    {
        private readonly List<IxbeVelModuleBase> modules = new List<IxbeVelModuleBase>();

        public ModuleStarter()
        {
            ModuleRegistry = new ModuleRegistry();
        }

        public ModuleRegistry ModuleRegistry { get; private set; }

        public IList<IxbeVelModuleBase> Modules
        {
            get { return modules.AsReadOnly(); }
        }

        public void RegisterModule(IxbeVelModuleBase module)
        {
            modules.Add(module);
        }

        public void Start()
        {
            foreach (IxbeVelModuleBase module in modules)
                Call(module, m =>
                {
                    m.InitializeServices();
                    m.RegisterModules();
                });
            foreach (IxbeVelModuleBase module in modules)
                Call(module, m => m.OnInitialize());
        }

        public void Configure()
        {
            foreach (IxbeVelModuleBase module in modules)
            {
                Call(module, m => m.OnConfigure());
                AppLogger.Instance.Write("Started", module.ModuleName, LogLevel.Information);
            }
        }

        public void Stop()
        {
            foreach (IxbeVelModuleBase module in modules)
                Call(module, m => m.OnShutdown());
            ModuleRegistrar.Release(ModuleRegistry);
        }

        private static void Call(IxbeVelModuleBase module, Action<IxbeVelModuleBase> hook)
        {
            try
            {
                hook(module);
            }
            catch (Exception ex)
            {
                AppLogger.Instance.Write(module.GetType().FullName + ": " + ex, "Client", LogLevel.Error);
            }
        }
    }
}
