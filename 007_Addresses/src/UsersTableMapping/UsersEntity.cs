using PriteTra.Common.Thesaurus;
using VCLib.Common;
using VCLib.Server;

namespace UsersTableMapping
{
    /// <summary>
    /// Холдер справочника "Пользователи" на сервере
    /// </summary>
    public class UsersEntity : IxbeVel.Server.HolderNSI
    {
        public UsersEntity()
        {
            // Binds this holder to the CALDANIX.USERS metadata class.
            ClassMetadataName = "CALDANIX.USERS";
        }

        /// <summary>
        /// Определение свойств холдера на сервере
        /// </summary>
        protected override EntityChange BuildUserSelectExpression()
        {
            var task = base.BuildUserSelectExpression();
            {
                // Adds the Source of the facility item and of the facility chosen by treatment
                // ability, plus that facility's reference book, to the base user columns.
                task.AddPathColumn(new PriteTra.Expression.Path(RequestState.LpuNsiItem,
                                                     ColumnRef.Source));
                task.AddPathColumn(new PriteTra.Expression.Path(RequestState.LpuNsiByTreatmentAbility,
                                                     ColumnRef.Source));
                task.AddPathColumn(new PriteTra.Expression.Path(RequestState.LpuNsiByTreatmentAbility, PlanColumns.LpuRefbook));
            }

            return task;
        }

 
    }

}
