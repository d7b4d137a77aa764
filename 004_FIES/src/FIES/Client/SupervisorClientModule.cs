using VCLib.Client;
using PriteTra.Client;
using VCLib.Expressions;


namespace FIES.Client
{
	/// <summary>
	/// MDI client module that also acts as a client-side application of the host framework.
	/// </summary>
	internal class SupervisorClientModule: VCLib.Controls.MDI.VCMDIBasedClientModule, PriteTra.Client.PriteTraClientSideApplication
	{

        /// <summary>
        /// Имя процесса, в котором объект ОМС связывается с МО.
        /// </summary>
        public const string UniteObjectsProcessName = "UniteObjectsProcess";

        /// <summary>
        /// Имя контекста, в котором объект ОМС связывается с МО.
        /// </summary>
        public const string UniteObjectsCtx = "UniteObjects";

        /// <summary>
        /// Имя контекста с модернизируемым объектом.
        /// </summary>
        public const string ModStrCtx = "modstr";
	}
}
