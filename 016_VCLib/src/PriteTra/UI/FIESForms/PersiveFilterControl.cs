using PriteTra.UIControls.Filter;

namespace PriteTra.UI.FIESForms
{
    /// <summary>The condition editor of the FIES forms (a DbcFilterEditor).</summary>
    public class PersiveFilterControl : DbcFilterEditor
    {
    }
}
