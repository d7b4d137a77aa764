namespace IxbeVel.Client.Editors
{
    /// <summary>
    /// The settings of the list that a link editor opens to pick an object from.
    /// </summary>
    public class ListParams
    {
    }
}
