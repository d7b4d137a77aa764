/*
 * A binding type that adds nothing to its base class.
 */
using App.Shortcuts;

namespace App.Shortcuts
{
    public class PageBinding : App.Bindings.BindingBase
    {
        public PageBinding()
        {
        }
    }
}
