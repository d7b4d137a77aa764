/*
 * Names the three XML edits that XmlPatcher parses from an element attribute.
 */
namespace PriteTra.Update.Client
{
    public enum XmlUpdateAction
    {
        UpdateAttribute,
        InsertElement,
        DeleteNode
    }
}
