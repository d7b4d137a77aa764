namespace VCLib.Client
{
    /// <summary>
    /// Marks a VCLibDataForm whose commands are not run at once but queued (VCLibQueuedCommand)
    /// and run after its record is saved on a positive close.
    /// </summary>
    public interface IQueuedCommands
    {
    }
}
