using System;
using System.Runtime.Serialization;
using DataAccess;
using DataObjects;

namespace ChangesetFields
{
    /// <summary>
    /// A set of changes saved together (VCLib.CHANGESET): when and by whom.
    /// </summary>
    [Serializable]
    public class ChangesetField : RecordBase
    {
        public ChangesetField() : base("VCLib.CHANGESET")
        {
        }

        protected ChangesetField(string dataName) : base(dataName)
        {
        }

        protected ChangesetField(ObjectDefinition od, DataContext apartment, object pkValue) : base(od, apartment, pkValue)
        {
        }

        protected ChangesetField(SerializationInfo info, StreamingContext context) : base(info, context)
        {
        }
    }
}
