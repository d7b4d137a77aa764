using System;
using System.Windows.Forms;
using VC.Common.ClientServer;

using VC.Common.Bases;

namespace ClientApp
{
    /// <summary>
    /// Provides interface that manages the starting and stopping of the application.
    /// </summary>
    public static class AppLauncher
    {
        static AppStarter starter;

        /// <summary>
        /// Starts the application.
        /// </summary>
        /// <returns>returns the main form of the app.</returns>
        public static Form Start()
        {
            // The delegate reads the field at call time, so a lookup made before the assignment
            // below returns null.
            AppStarter.NewStarter = new AppStarter.StarterGetter(GetStarter);
            VC.DD.Server.LocalSetup.Startup();
            
            // This is assigned before Startup runs, so lookups made during Startup get this
            // instance.
            starter = new AppStarter(showSplash: false);
            starter.AddRibbonManager((IStartupStep)new ConnectionStep(starter));
            starter.AddRibbonManager((IStartupStep)new UpdateCheckStep(starter));
            starter.Startup();

            return VC.Common.ClientServer.App.MainForm;
        }

        public static AppStarter GetStarter()
        {
            return starter;
        }

        /// <summary>
        /// Stops the application.
        /// </summary>
        public static void Stop()
        {
            // Does nothing if Start was never called.
            starter?.Shutdown();
        }

        public static void CatchException(Exception ex)
        {
            VCLib.MyMessageBox.Show(ex);
        }
    }
}
