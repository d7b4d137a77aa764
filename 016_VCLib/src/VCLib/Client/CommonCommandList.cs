using PriteTra.UI;

namespace VCLib.Client
{
    /// <summary>The commands of a BaseForm's toolbar or popup menu (a CommandsCollection).</summary>
    public class CommonCommandList : CommandsCollection
    {
    }
}
