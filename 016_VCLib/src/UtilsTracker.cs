/// <summary>
/// Follows the client's shared helpers (FIES.Client.Utils.tracker): one per client process, made
/// when the helpers first need it.
/// </summary>
public class UtilsTracker
{
}
