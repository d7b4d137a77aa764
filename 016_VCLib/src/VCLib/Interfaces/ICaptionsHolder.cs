namespace VCLib.Interfaces
{
    /// <summary>
    /// A control that holds captions of its own (column and band headers) for the form it is on.
    /// </summary>
    public interface ICaptionsHolder
    {
    }
}
