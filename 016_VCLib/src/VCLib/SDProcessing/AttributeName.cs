using System;

namespace VCLib.SDProcessing
{
    /// <summary>
    /// A request attribute (CURRENT_DATETIME, …) written in a query where a value stands: the
    /// server puts in the value its attribute providers give at the time the query runs.
    /// </summary>
    [Serializable]
    public class AttributeName : PathSegment
    {
        public AttributeName(string name) : base(name)
        {
        }

        public string GetId()
        {
            return Name;
        }
    }
}
