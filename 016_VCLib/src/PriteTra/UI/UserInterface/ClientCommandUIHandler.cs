namespace PriteTra.UI.UserInterface
{
    /// <summary>The client side's command UI (work trays of the main window); see CommandUIHandler.</summary>
    public class ClientCommandUIHandler : CommandUIHandler
    {
    }
}
