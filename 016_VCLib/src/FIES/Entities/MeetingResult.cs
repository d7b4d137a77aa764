namespace FIES.Entities
{
    /// <summary>
    /// The result of a meeting for a plan item: what the meeting decided on its values.
    /// </summary>
    public class MeetingResult
    {
    }
}
