using System;
using System.Collections.Generic;
using DataAccess;
using EntityFactories;

namespace VCLib.Server
{
    /// <summary>
    /// The platform's users (VCLib.BASE_USERS) by key, read from the database on first use; a key
    /// that is not there yet is looked up again.
    /// </summary>
    public class UserCache
    {
        private readonly Dictionary<Guid, User> users = new Dictionary<Guid, User>();

        public static readonly UserCache Users = new UserCache();

        public User Get(Guid id)
        {
            User user = null;
            TryGet(id, ref user);
            return user;
        }

        public bool TryGet(Guid id, ref User user)
        {
            lock (users)
            {
                User found;
                if (!users.TryGetValue(id, out found))
                {
                    found = DataContext.Current.Find("VCLib.BASE_USERS", id) as User;
                    if (found != null)
                        users[id] = found;
                }
                if (found == null)
                    return false;
                user = found;
                return true;
            }
        }
    }
}
