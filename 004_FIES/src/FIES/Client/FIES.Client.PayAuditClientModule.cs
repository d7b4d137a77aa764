using System.Windows.Forms;

using VCLib.Client;
using FIES.Entities;

using VCLib;
using PriteTra.UIControls.GridListControl;
using VCLib.Expressions;
using VCLib.Common;

using VCLib.Patterns.Client;
using VCLib.Patterns.Client.DataEntryForm;

using System.Linq.Expressions;
using PriteTra.UIControls;
using PriteTra.UIControls.Forms;


namespace FIES.Client
{
    internal partial class PayAuditClientModule : ClientModuleBase, IClientModule
    {
        #region Constants

        /// <summary>
        /// Клиентская процедура обновления информации о банках
        /// </summary>
        private const string UPDATE_BANK_INFO_CLIENT = "UPDATE_BANK_INFO_CLIENT";

        #endregion
    }
}
