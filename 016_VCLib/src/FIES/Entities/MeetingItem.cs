namespace FIES.Entities
{
    /// <summary>
    /// An item of a meeting protocol: one request row that the meeting decides on.
    /// </summary>
    public class MeetingItem
    {
    }
}
