using System;

/// <summary>The client could not connect to the server; InnerException says why.</summary>
[Serializable]
public class ConnectionException : Exception
{
    public ConnectionException(string message, Exception innerException)
        : base(message, innerException)
    {
    }
}
