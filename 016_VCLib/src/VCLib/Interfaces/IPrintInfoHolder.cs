namespace VCLib.Interfaces
{
    /// <summary>
    /// A control that holds what a printout of it shows (its caption and its rows).
    /// </summary>
    public interface IPrintInfoHolder
    {
    }
}
