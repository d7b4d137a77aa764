/*
 * Contract for a patcher that applies or undoes one XML change described by a manifest element.
 */
namespace Contracts
{
    using System.Xml;

    public interface IXmlPatcher
    {
        void ApplyPatch( string installDirectory, string dataDirectory, XmlElement element );

        void RevertPatch( string installDirectory, string dataDirectory, XmlElement element );
    }
}
