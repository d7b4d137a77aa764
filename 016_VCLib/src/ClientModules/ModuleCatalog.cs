using System;
using System.Collections;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using VCLib.Client;
using VCLib.Common.Logging;
using Workspace;

namespace ClientModules
{
    /// <summary>
    /// The client modules and the main window of the program, found in the assemblies of the
    /// program's folder (the platform's) that build on this platform. A module whose static
    /// IsAvailable() says no (its licence check) is not created. The parts of the client
    /// (IxbeVelModuleBase) are started with a ModuleStarter around the modules; the process modules
    /// (ProcessModuleBase) are created when a part registers them (ModuleRegistry.AddClientModule).
    /// </summary>
    public class ModuleCatalog
    {
        public static ModuleCatalog Instance { get; set; }

        private readonly List<Type> moduleTypes = new List<Type>();
        private readonly List<ClientModuleBase> modules = new List<ClientModuleBase>();
        private readonly List<Type> partTypes = new List<Type>();
        private Type mainFormType;

        public IList<ClientModuleBase> Modules
        {
            get { return modules; }
        }

        /// <summary>The starter of the parts of the client (set by Initialize).</summary>
        public ModuleStarter Starter { get; private set; }

        public void Load()
        {
            string platform = typeof(ModuleCatalog).Assembly.GetName().Name;
            foreach (string file in Directory.GetFiles(Path.GetDirectoryName(typeof(ModuleCatalog).Assembly.Location), "*.dll"))
            {
                Assembly assembly;
                try
                {
                    assembly = Assembly.LoadFrom(file);
                    if (!assembly.GetReferencedAssemblies().Any(a => a.Name == platform))
                        continue;
                }
                catch (BadImageFormatException)
                {
                    continue;
                }
                foreach (Type type in GetTypes(assembly).Where(t => !t.IsAbstract))
                {
                    if (DerivesFrom(type, typeof(ProcessModuleBase)))
                        continue;
                    if (DerivesFrom(type, typeof(ClientModuleBase)))
                        moduleTypes.Add(type);
                    else if (DerivesFrom(type, typeof(IxbeVelModuleBase)))
                        partTypes.Add(type);
                    else if (DerivesFrom(type, typeof(BaseMainForm)))
                        mainFormType = type;
                }
            }
        }

        /// <summary>
        /// Walks the base classes only, so that the fields of a type that is no module are not
        /// loaded (WPF hosting, which Mono lacks, stays unloaded until it is used).
        /// </summary>
        private static bool DerivesFrom(Type type, Type baseType)
        {
            for (Type t = type.BaseType; t != null; t = t.BaseType)
                if (t == baseType)
                    return true;
            return false;
        }

        private static IEnumerable<Type> GetTypes(Assembly assembly)
        {
            try
            {
                return assembly.GetTypes();
            }
            catch (ReflectionTypeLoadException ex)
            {
                return ex.Types.Where(t => t != null);
            }
        }

        public Form CreateMainForm()
        {
            if (mainFormType == null)
                throw new InvalidOperationException("The program's assemblies hold no main window (BaseMainForm).");
            return (Form)Activator.CreateInstance(mainFormType, true);
        }

        /// <summary>
        /// Starts the parts of the client (their services and registered modules), creates each
        /// available module (the found ones, then the registered ones), initialises it and lets it
        /// add its menu entries, then lets the parts configure themselves; a module that fails is
        /// logged and the others go on.
        /// </summary>
        public void Initialize(Form mainForm)
        {
            BaseMainForm main = (BaseMainForm)mainForm;
            var parameters = new Hashtable();
            Starter = new ModuleStarter();
            foreach (Type type in partTypes.Where(IsAvailable))
                Starter.RegisterModule((IxbeVelModuleBase)Activator.CreateInstance(type, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic, null, new object[] { Starter }, null));
            Starter.Start();
            foreach (Type type in Starter.ModuleRegistry.ClientModules.Select(m => m.Value))
                if (!moduleTypes.Contains(type))
                    moduleTypes.Add(type);
            foreach (Type type in moduleTypes)
            {
                if (!IsAvailable(type))
                    continue;
                var module = (ClientModuleBase)Activator.CreateInstance(type, true);
                modules.Add(module);
                try
                {
                    module.Initialize(new WorkspaceContext(mainForm, main.Menus), parameters);
                    (module as IClientModule)?.BuildMenu(main.Menus, parameters);
                    Starter.ModuleRegistry.Attach(module);
                }
                catch (Exception ex)
                {
                    AppLogger.Instance.Write(type.FullName + ": " + ex, "Client", LogLevel.Error);
                }
            }
            Starter.Configure();
            main.ShowMenus();
        }

        private static bool IsAvailable(Type type)
        {
            MethodInfo available = type.GetMethod("IsAvailable", BindingFlags.Static | BindingFlags.Public | BindingFlags.NonPublic, null, Type.EmptyTypes, null);
            return available == null || (bool)available.Invoke(null, null);
        }

        /// <summary>Stops the parts of the client (at the client's stop).</summary>
        public void Shutdown()
        {
            Starter?.Stop();
        }

        public bool IsInitialized(Type moduleType)
        {
            return modules.Any(m => m.GetType() == moduleType);
        }
    }
}
