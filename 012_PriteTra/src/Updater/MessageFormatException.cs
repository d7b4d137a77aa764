namespace Updater
{
    using System;

    /// <summary>
    /// An update error whose message is a format string filled with its arguments.
    /// </summary>
    [Serializable]
    public class MessageFormatException : Exception
    {
        public MessageFormatException( string message )
            : base( message )
        {
        }

        public MessageFormatException( string format, object[] args )
            : base( string.Format( format, args ) )
        {
        }
    }
}
