using VCLib.Common;
using VCLib.Server;

namespace UsersTableMapping
{
    /// <summary>
    /// Холдер справочника "Пользователи" на сервере
    /// </summary>
    public class UsersEntity : HolderBase<System.Guid, EntityFactories.EntityRecord>
    {
        public UsersEntity()
        {
            // Binds this holder to the CALDANIX.USERS metadata class.
            sName = "CALDANIX.USERS";
        }

        /// <summary>
        /// Определение свойств холдера на сервере
        /// </summary>
        protected override AttributeSet CreateFilter()
        {
            var task = base.CreateFilter();
            {
                // Reads the user's facility (MO), insurer (SMO) and TFOMS branch records with the
                // base user columns.
                task.AddPath(new PriteTra.Expression.Path(App.Users.Users2.MoKey,
                                                     ExpressionType.All));
                task.AddPath(new PriteTra.Expression.Path(App.Users.Users2.SmoKey,
                                                     ExpressionType.All));
                task.AddPath(new PriteTra.Expression.Path(App.Users.Users2.TfomsBranchKey, ExpressionType.All));
            }

            return task;
        }

 
    }

}
