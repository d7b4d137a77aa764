namespace VCLib.Server
{
    /// <summary>
    /// A client's connection as it signs in: the key of its user (as text), and a check that it
    /// names a user that may connect.
    /// </summary>
    public interface IUserConnection
    {
        string UserId { get; }

        void Validate();
    }
}
