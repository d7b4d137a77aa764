/// <summary>
/// Marks a client module that takes part in the client's command UI while the program runs
/// (the work trays of CommandUIHandler).
/// </summary>
public interface ICommandUIRunTime
{
}
