using System;
using System.Runtime.Serialization;
using DataAccess;
using DataObjects;

namespace ChangeTypeFields
{
    /// <summary>
    /// A kind of change (VCLib.CHANGE_TYPE): insert, update, delete or a status change.
    /// </summary>
    [Serializable]
    public class ChangeTypeField : RecordBase
    {
        public ChangeTypeField() : base("VCLib.CHANGE_TYPE")
        {
        }

        protected ChangeTypeField(string dataName) : base(dataName)
        {
        }

        protected ChangeTypeField(ObjectDefinition od, DataContext apartment, object pkValue) : base(od, apartment, pkValue)
        {
        }

        protected ChangeTypeField(SerializationInfo info, StreamingContext context) : base(info, context)
        {
        }
    }
}
