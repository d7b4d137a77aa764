using System;
using System.Runtime.Serialization;
using DataAccess;
using DataObjects;
using EntityFactories;

namespace EHR.Entities
{
    /// <summary>
    /// An attribute of an entity that takes its values from a reference book (EHR.EHR_ATTRIBUTE):
    /// its code (as the callers of the dependency table name it) and name.
    /// </summary>
    [Serializable]
    public class EhrAttribute : EhrObject
    {
        public EhrAttribute() : base("EHR.EHR_ATTRIBUTE")
        {
        }

        protected EhrAttribute(string dataName) : base(dataName)
        {
        }

        protected EhrAttribute(ObjectDefinition od, DataContext apartment, object pkValue) : base(od, apartment, pkValue)
        {
        }

        protected EhrAttribute(SerializationInfo info, StreamingContext context) : base(info, context)
        {
        }

        protected override EntityRecord CreateInstance(ObjectDefinition od, DataContext apartment, object pkValue)
        {
            return new EhrAttribute(od, apartment, pkValue);
        }

        protected override EntityRecord CreateEmpty()
        {
            return new EhrAttribute(GetDataName());
        }

        /// <summary>The code of the attribute (its Code column).</summary>
        public string Code
        {
            get { return GetCode(); }
        }
    }
}
