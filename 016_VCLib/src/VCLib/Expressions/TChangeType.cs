namespace VCLib.Expressions
{
    /// <summary>How the value of a query parameter changes while the client runs.</summary>
    public enum TChangeType
    {
        /// <summary>The value does not change during the session.</summary>
        NotChanged
    }
}
