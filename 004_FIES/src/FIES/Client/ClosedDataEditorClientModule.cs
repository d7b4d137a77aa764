/*
 * Decides whether the closed data editor client module is available by checking the module license
 * for its own type; initializing it with a workspace context does nothing.
 */
namespace FIES.Client
{
    using System.Collections;

    using ClientModules;

    using Licensing;

    using Workspace;

    internal class ClosedDataEditorClientModule : ClientModuleBase
    {
        internal static bool IsAvailable()
        {
            return ModuleLicensing.IsModuleLicensed(typeof(ClosedDataEditorClientModule));
        }

        #region ClosedDataEditorClientModule Members

        public override void Initialize(WorkspaceContext context, System.Collections.Hashtable parameters)
        {
        }

        #endregion
    }
}
