/// <summary>
/// Marks a client module that handles the actions run on the records it serves.
/// </summary>
public interface IEntityActionHandler
{
}
