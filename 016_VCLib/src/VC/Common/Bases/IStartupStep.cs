namespace VC.Common.Bases
{
    /// <summary>
    /// One step of the client's start. AppStarter runs the steps in the order they were added
    /// and shuts them down in reverse; a step that throws ends the start.
    /// </summary>
    public interface IStartupStep
    {
        void Startup();

        void Shutdown();
    }
}
