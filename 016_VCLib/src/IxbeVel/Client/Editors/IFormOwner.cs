namespace IxbeVel.Client.Editors
{
    /// <summary>
    /// The owner of the form that a link editor opens to pick or show an object.
    /// </summary>
    public interface IFormOwner
    {
    }
}
