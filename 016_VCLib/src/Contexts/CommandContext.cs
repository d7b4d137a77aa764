namespace Contexts
{
    /// <summary>
    /// Where the commands of a record are shown.
    /// </summary>
    public enum CommandContext
    {
        Default,
        FormToolbar,
        GridPopup
    }
}
