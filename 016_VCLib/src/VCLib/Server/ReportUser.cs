using System;
using System.Collections.Generic;
using EntityFactories;

namespace VCLib.Server
{
    /// <summary>
    /// The access levels of the users: a user has the access level of the users group
    /// (VCLib.BASE_USERS_GROUPS) it belongs to. Reports and lists are shown to the users who have
    /// one of their access levels.
    /// </summary>
    public class ReportUser : ProcessHolderBase
    {
        public static readonly LookupKey Definition = new LookupKey("VCLib", "ReportUser");

        public ReportUser()
        {
            SetPresentationText("Уровни доступа пользователей");
        }

        /// <summary>The keys of the access levels of the session's user (none when nobody is signed in); reread: the user's group is read again from the database.</summary>
        public List<Guid> GetAccessLevelIds(SessionProvider session, bool reread)
        {
            var levels = new List<Guid>();
            EntityRecord user = session == null ? null : session.CurrentUser;
            if (user == null)
                return levels;
            if (reread && !user.IsNew)
                user = DataAccess.DataContext.Current.Find(user.GetDataName(), user.PrimaryKey) ?? user;
            var group = user.GetFields()["UsersGroup"].Value as EntityRecord;
            if (group != null && group.PrimaryKey is Guid)
                levels.Add((Guid)group.PrimaryKey);
            return levels;
        }
    }
}
