using System.Windows.Forms;

using VCLib.Client;
using VCLib.Entities;
using FIES.Entities;
using IxbeVel.Entities;

using VCLib;

using VCLib.Expressions;
using VCLib.Common;
using VCLib.Patterns.Client;
using VCLib.Patterns.Client.DataGridForm;
using VCLib.Patterns.Client.DataListForm;
using VCLib.Patterns.Client.DataEntryForm;

using System.Linq.Expressions;
using PriteTra.UIControls.GridListControl;
using PriteTra.UIControls;
using VCLib.Service;
using PriteTra.UIControls.Forms;
using PriteTra.UIControls.Methods;
using PriteTra.UIControls.Filter;
using PriteTra.UIControls.Services;
using PriteTra.UIControls.Actions;


namespace FIES.Client
{
    internal partial class MinzdravMainClientModule : ClientModuleBase
    {
        #region Fields

        /// <summary>
        /// Expand and refresh state kept per module instance; both start false.
        /// </summary>
        bool isExpand;
        bool isRefresh;

        #endregion
    }
}
