namespace FIES.Client
{
    /// <summary>The list of a child set of the FIES forms (a PriteTra.UI.DbcListView2).</summary>
    public class DbcListView2 : PriteTra.UI.DbcListView2
    {
    }
}
