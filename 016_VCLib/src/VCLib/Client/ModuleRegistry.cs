using System;
using System.Collections.Generic;
using System.Linq;

namespace VCLib.Client
{
    /// <summary>
    /// What the parts of the client register (IxbeVelModuleBase.RegisterModules): client modules by
    /// descriptor, which the module catalog creates and initialises with the other modules, and,
    /// once created, the process modules among them, through which the client's processes run
    /// (ModuleRegistrar).
    /// </summary>
    public class ModuleRegistry
    {
        private readonly List<KeyValuePair<ModuleDescriptor, Type>> clientModules = new List<KeyValuePair<ModuleDescriptor, Type>>();
        private readonly List<ProcessModuleBase> processModules = new List<ProcessModuleBase>();

        /// <summary>The registered client modules (descriptor, module class) in the order of registration.</summary>
        public IList<KeyValuePair<ModuleDescriptor, Type>> ClientModules
        {
            get { return clientModules.AsReadOnly(); }
        }

        public void AddClientModule(ModuleDescriptor descriptor, Type moduleType)
        {
            if (descriptor == null)
                throw new ArgumentNullException("descriptor");
            if (moduleType == null || !typeof(ClientModuleBase).IsAssignableFrom(moduleType) || moduleType.IsAbstract)
                throw new ArgumentException("A client module must be a class deriving from ClientModuleBase: " + moduleType, "moduleType");
            lock (clientModules)
                clientModules.Add(new KeyValuePair<ModuleDescriptor, Type>(descriptor, moduleType));
        }

        /// <summary>The descriptor the module class was registered with, or null.</summary>
        public ModuleDescriptor GetDescriptor(Type moduleType)
        {
            lock (clientModules)
                return clientModules.Where(m => m.Value == moduleType).Select(m => m.Key).FirstOrDefault();
        }

        /// <summary>
        /// Takes a created and initialised client module: a registered process module joins the
        /// client's processes and, when it offers commands (IProcessModule), defines them for the
        /// client's record windows.
        /// </summary>
        public void Attach(ClientModuleBase module)
        {
            var processModule = module as ProcessModuleBase;
            ModuleDescriptor descriptor = GetDescriptor(module.GetType());
            if (processModule == null || descriptor == null)
                return;
            lock (processModules)
                processModules.Add(processModule);
            var commands = module as IProcessModule;
            if (commands != null)
                commands.DefineCommands(ClientContext.TSServer, null, descriptor.Name, ClientContext.TSServer.ToolCommands);
        }

        /// <summary>The process modules that take part in the process of that name.</summary>
        public IList<ProcessModuleBase> GetProcessModules(string processName)
        {
            lock (processModules)
                return processModules.Where(m => m.RunsProcess(processName)).ToList();
        }
    }
}
