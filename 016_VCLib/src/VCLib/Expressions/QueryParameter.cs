using System;
using VCLib.SDProcessing;

namespace VCLib.Expressions
{
    /// <summary>
    /// A named parameter of the queries (QueryManager.RegistryParameter): a request attribute
    /// whose value the side named by Type gives as the query runs ("SERVER": the server's
    /// attribute providers), with how its value changes, its order and its caption.
    /// </summary>
    [Serializable]
    public class QueryParameter : AttributeName
    {
        public QueryParameter(string type, string name, TChangeType changeType, int order, string caption) : base(name)
        {
            Type = type;
            ChangeType = changeType;
            Order = order;
            Caption = caption;
        }

        public string Type { get; private set; }

        public TChangeType ChangeType { get; private set; }

        public int Order { get; private set; }

        public string Caption { get; private set; }
    }
}
