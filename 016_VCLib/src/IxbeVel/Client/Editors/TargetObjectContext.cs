namespace IxbeVel.Client.Editors
{
    /// <summary>
    /// The object a link editor edits a reference of, and the field it edits.
    /// </summary>
    public class TargetObjectContext
    {
    }
}
