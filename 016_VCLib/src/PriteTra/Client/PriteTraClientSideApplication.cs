namespace PriteTra.Client
{
    /// <summary>
    /// Marks a client module that acts as a client-side application of the platform (the
    /// supervisor's module).
    /// </summary>
    public interface PriteTraClientSideApplication
    {
    }
}
