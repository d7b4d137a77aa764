/*
 * Each mode is a power of two except Default, which is 6: the ByParameters and ByMonth bits
 * combined.
 */
namespace FIES.Client.CustomClasses
{
    /// <summary>
    /// Режим отображения плана
    /// </summary>
    public enum PlanViewMode
    {
        Default = 6,
        ByParameters = 2,
        ByMonth = 4,
        BySmo = 8,
        OnApproval = 16,
        OnEdit = 32,
        Rejected = 64
    }
}
