using System.Collections.Generic;
using ClientModules;
using VC.Common.Bases;

namespace VC.Common.ClientServer
{
    /// <summary>
    /// Starts the client: runs its start steps (connection, update check), then finds the client
    /// modules and the main window in the program's assemblies, creates the main window and
    /// initialises the modules into it (App.MainForm).
    /// </summary>
    public class AppStarter
    {
        public delegate AppStarter StarterGetter();

        /// <summary>Gives the starter of this process to the code that needs it.</summary>
        public static StarterGetter NewStarter;

        private readonly List<IStartupStep> steps = new List<IStartupStep>();

        public AppStarter(bool showSplash)
        {
            ShowSplash = showSplash;
        }

        public bool ShowSplash { get; private set; }

        public ModuleCatalog Modules { get; private set; }

        public void AddRibbonManager(IStartupStep step)
        {
            steps.Add(step);
        }

        public void Startup()
        {
            foreach (IStartupStep step in steps)
                step.Startup();
            Modules = ModuleCatalog.Instance = new ModuleCatalog();
            Modules.Load();
            App.MainForm = Modules.CreateMainForm();
            Modules.Initialize(App.MainForm);
        }

        public void Shutdown()
        {
            Modules?.Shutdown();
            for (int i = steps.Count - 1; i >= 0; i--)
                steps[i].Shutdown();
        }
    }
}
