namespace FIES.Entities
{
    /// <summary>
    /// What a request form knows of an insurer (SMO): its name and share, found by the insurer's code.
    /// </summary>
    public class SmoInfo
    {
    }
}
