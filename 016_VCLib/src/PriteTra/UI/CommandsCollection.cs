using System.Collections.ObjectModel;

namespace PriteTra.UI
{
    /// <summary>The commands a form offers in its toolbar (record commands and processes to run).</summary>
    public class CommandsCollection : Collection<CommandItem>
    {
    }
}
