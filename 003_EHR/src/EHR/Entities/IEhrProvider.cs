namespace EHR.Entities
{
    /// <summary>
    /// A record that provides EHR data (a reference book version, EhrColumns): the EHR provider
    /// holder (EHR.Server.HolderServer) keeps the providers under their keys.
    /// </summary>
    public interface IEhrProvider
    {
        /// <summary>The key the provider is kept under.</summary>
        string GetKey();
    }
}
