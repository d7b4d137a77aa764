using FIES.Entities;
using PriteTra.UIControls;
using VCLib.Client;
using VCLib.Expressions;


namespace FIES.Client
{
    /// <summary>
    /// Query parameters registered once, when the type is first used; the string names must match
    /// those the server expects.
    /// </summary>
    public partial class ParametersHolder : ClientEntitiesService
    {
        /// <summary>
        /// дата и время сервера
        /// </summary>
        public static readonly QueryParameter StepCurrentDatetime = QueryManager.RegistryParameter(SERVER_TYPE, "CURRENT_DATETIME", TChangeType.NotChanged, 0, LanguageManager.GetTranslation("Текущая дата"));
        /// <summary>
        /// текущая оганизация (для оператора)
        /// </summary>
        public static readonly QueryParameter StepCurrentMo = QueryManager.RegistryParameter(SERVER_TYPE, "CURRENT_MO", TChangeType.NotChanged, 0, LanguageManager.GetTranslation("Текущая организация"));
    }
}
