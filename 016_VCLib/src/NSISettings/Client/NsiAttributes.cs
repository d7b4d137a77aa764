namespace NSISettings.Client
{
    /// <summary>
    /// The attributes of a reference-book (NSI) object that a command or a fetch asks for.
    /// </summary>
    public class NsiAttributes
    {
    }
}
