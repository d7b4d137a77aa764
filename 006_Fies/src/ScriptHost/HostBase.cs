/*
 * Derives from ComponentBase, adding only an empty public parameterless constructor.
 */
namespace ScriptHost
{
    #region Usings


    #endregion

    public class HostBase : ComponentBase
    {
        public HostBase()
        {
        }
    }
}
