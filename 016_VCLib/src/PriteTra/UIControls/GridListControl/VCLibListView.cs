using PriteTra.UI;

namespace PriteTra.UIControls.GridListControl
{
    /// <summary>The list of a child set of the platform's forms (a DbcListView2).</summary>
    public class VCLibListView : DbcListView2
    {
    }
}
