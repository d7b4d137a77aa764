using System;
using System.Collections.Generic;

namespace VCLib.Expressions
{
    /// <summary>
    /// The register of the query parameters by name: RegistryParameter registers one (a name is
    /// registered once; registering it again gives the parameter registered first).
    /// </summary>
    public static class QueryManager
    {
        private static readonly Dictionary<string, QueryParameter> parameters = new Dictionary<string, QueryParameter>(StringComparer.OrdinalIgnoreCase);

        public static QueryParameter RegistryParameter(string type, string name, TChangeType changeType, int order, string caption)
        {
            if (name == null)
                throw new ArgumentNullException("name");
            lock (parameters)
            {
                QueryParameter parameter;
                if (!parameters.TryGetValue(name, out parameter))
                    parameters.Add(name, parameter = new QueryParameter(type, name, changeType, order, caption));
                return parameter;
            }
        }
    }
}
