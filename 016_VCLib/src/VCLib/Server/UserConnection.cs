using System;
using System.Collections.Generic;
using System.Security.Principal;
using EntityFactories;
using VCLib.Common;

namespace VCLib.Server
{
    /// <summary>
    /// A client connected to the server: its user and the server events (processes) queued for
    /// it. The client sends it with REGISTER_USER; ServerCore keeps it until UNREGISTER_USER.
    /// </summary>
    [Serializable]
    public class UserConnection : IUserConnection, IPrincipal
    {
        [NonSerialized]
        private EntityRecord user;
        [NonSerialized]
        private Queue<Process> events;

        public UserConnection(Guid userId)
        {
            UserId = userId.ToString();
        }

        public string UserId { get; private set; }

        /// <summary>The user's record (VCLib.BASE_USERS), read on the server.</summary>
        public EntityRecord User
        {
            get { return user ?? (user = UserCache.Users.Get(new Guid(UserId))); }
        }

        /// <summary>Throws when no user has the connection's key.</summary>
        public void Validate()
        {
            if (UserCache.Users.Get(new Guid(UserId)) == null)
                throw new ProcessException("No user has the key " + UserId);
        }

        public void AddEvent(Process process)
        {
            lock (this)
                (events ?? (events = new Queue<Process>())).Enqueue(process);
        }

        public IIdentity Identity
        {
            get { return new GenericIdentity(UserId); }
        }

        public bool IsInRole(string role)
        {
            return false;
        }
    }
}
