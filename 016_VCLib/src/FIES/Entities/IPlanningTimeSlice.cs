namespace FIES.Entities
{
    /// <summary>
    /// A time slice of planning: the period of a plan variant that values are entered for.
    /// </summary>
    public interface IPlanningTimeSlice
    {
    }
}
