using PriteTra.UI;

namespace PriteTra.UIControls
{
    /// <summary>A list of a child set of the form's record (a DbcListView2).</summary>
    public class DbcListView : DbcListView2
    {
    }
}
