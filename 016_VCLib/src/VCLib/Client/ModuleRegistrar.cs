using VCLib.Common;

namespace VCLib.Client
{
    /// <summary>
    /// Joins a module registry to the client's processes (the services a part initialises): from
    /// then on a process run on the client (Process.Runner, the server's remoting service since the
    /// connection step) goes through the registry's process modules first (ProcessModuleRunner).
    /// </summary>
    public static class ModuleRegistrar
    {
        public static void Initialize(ModuleRegistry registry)
        {
            var runner = Process.Runner as ProcessModuleRunner;
            if (runner != null && runner.Registry == registry)
                return;
            Process.Runner = new ProcessModuleRunner(registry, Process.Runner);
        }

        /// <summary>Takes the registry out of the client's processes again (at the client's stop).</summary>
        public static void Release(ModuleRegistry registry)
        {
            var runner = Process.Runner as ProcessModuleRunner;
            if (runner != null && runner.Registry == registry)
                Process.Runner = runner.Next;
        }
    }
}
