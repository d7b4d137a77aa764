using DataAccess;
using EntityFactories;

namespace App.Users
{
    /// <summary>
    /// The FIES user (FIES.USERS) of the session's user: the client signs in a platform user
    /// (VCLib.BASE_USERS), whose FIES record has the same key.
    /// </summary>
    public static class Users2Session
    {
        /// <summary>The FIES record of the user (itself when it is one), or null.</summary>
        public static Users2 Of(EntityRecord user)
        {
            if (user == null || user is Users2)
                return (Users2)user;
            return DataContext.Current == null ? null : DataContext.Current.Find("FIES.USERS", user.PrimaryKey) as Users2;
        }
    }
}
