/*
 * Declares two instance flags of MinzdravMainClientModule, an internal ClientModuleBase that,
 * unlike the other modules shown, does not list IClientModule.
 */
using System.Windows.Forms;

using VCLib.Client;
using FIES.Entities;

using VCLib;

using VCLib.Expressions;
using VCLib.Common;
using VCLib.Patterns.Client;
using VCLib.Patterns.Client.DataEntryForm;

using System.Linq.Expressions;
using PriteTra.UIControls.GridListControl;
using PriteTra.UIControls;
using PriteTra.UIControls.Forms;
using PriteTra.UIControls.Filter;


namespace FIES.Client
{
    internal partial class MinzdravMainClientModule : ClientModuleBase
    {
        #region Fields

        /// <summary>
        /// Has no access modifier, so it is private; both flags start false.
        /// </summary>
        bool isExpand;
        bool isRefresh;

        #endregion
    }
}
