namespace VCLib.Controls.MDI
{
    /// <summary>
    /// A client module whose windows open inside the main window: found, created and initialised
    /// by the module catalog like any ClientModuleBase.
    /// </summary>
    public abstract class VCMDIBasedClientModule : ClientModuleBase
    {
    }
}
