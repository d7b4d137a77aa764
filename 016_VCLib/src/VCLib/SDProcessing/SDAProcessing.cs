using DataAccess;
using VCLib.Common;
using VCLib.Server;

namespace VCLib.SDProcessing
{
    /// <summary>
    /// Request attributes on the server: after RegisterSDA the queries take the value of an
    /// AttributeName from the registered attribute providers (FormattedRequestAttribute), asked
    /// in the order they were registered.
    /// </summary>
    public static class SDAProcessing
    {
        public static void RegisterSDA()
        {
            SqlQueryBuilder.AttributeResolver = GetAttributeValue;
        }

        public static object GetAttributeValue(AttributeName attribute)
        {
            ServerStarter starter = ServerStarter.GetServerStarter == null ? null : ServerStarter.GetServerStarter();
            if (starter != null)
                foreach (LookupKey key in starter.ProcessManager.GetKeys())
                {
                    var provider = starter.ProcessManager.GetComponent(key) as IxbeVel.Server.FormattedRequestAttribute;
                    if (provider == null)
                        continue;
                    object value = provider.GetRequestAttribute(attribute);
                    if (value != IxbeVel.Server.FormattedRequestAttribute.NotAnswered)
                        return value;
                }
            throw new ProcessException("No provider gives the request attribute " + attribute);
        }
    }
}
