namespace PriteTra.UI
{
    /// <summary>A list of the records of a child set of the form's record (a DbcListView2).</summary>
    public class ObjectsListView : DbcListView2
    {
    }
}
