namespace VCLib.Client
{
    /// <summary>
    /// A process module that offers commands: DefineCommands adds them to the given commands or to
    /// the toolbar of the client's record windows (ClientContext.AddProcessCommandToTool). The
    /// module registry calls it once the module is initialised, with the module's registered name
    /// as the argument (no module record).
    /// </summary>
    public interface IProcessModule
    {
        void DefineCommands(ClientContext context, EntityFactories.EntityRecord module, string argument, Commands.CommandBuilder commands);
    }
}
