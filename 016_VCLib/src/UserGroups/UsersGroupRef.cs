using System;
using System.Runtime.Serialization;
using DataAccess;
using DataObjects;

namespace UserGroups
{
    /// <summary>
    /// A group of users of the platform (VCLib.BASE_USERS_GROUPS); lists and dashboards are shown
    /// to groups.
    /// </summary>
    [Serializable]
    public class UsersGroupRef : RecordBase
    {
        public UsersGroupRef() : base("VCLib.BASE_USERS_GROUPS")
        {
        }

        protected UsersGroupRef(string dataName) : base(dataName)
        {
        }

        protected UsersGroupRef(ObjectDefinition od, DataContext apartment, object pkValue) : base(od, apartment, pkValue)
        {
        }

        protected UsersGroupRef(SerializationInfo info, StreamingContext context) : base(info, context)
        {
        }
    }
}
