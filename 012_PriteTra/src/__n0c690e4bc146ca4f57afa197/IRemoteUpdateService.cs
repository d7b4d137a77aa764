namespace __n0c690e4bc146ca4f57afa197
{
    using System;

    /// <summary>
    /// The update service, reached over remoting at Configuration.ServerUrl(). The server
    /// implements this same type.
    /// </summary>
    public interface IRemoteUpdateService
    {
        /// <summary>
        /// Gives the size and id of the newest package for the product when it is newer than
        /// productVersion; a size of 0 means there is no update.
        /// </summary>
        void __n53e67eec1f644aca87cd3a96( string productName, Version productVersion, ref int updateSize, ref string updateId );

        /// <summary>
        /// Returns up to length bytes of the package, starting at offset.
        /// </summary>
        byte[] f1ecdf145c374243b52b7bb54e0afd73( string updateId, int offset, int length );

        /// <summary>
        /// True when the package with this id is still the one the service offers.
        /// </summary>
        bool ddfe11665d4e4ff3822f2753adbc0ae3( string updateId );
    }
}
