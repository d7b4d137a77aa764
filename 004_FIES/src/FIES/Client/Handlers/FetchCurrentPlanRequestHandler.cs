/*
 * A handler keyed to FetchCurrentPlanRequestOp.OperationName through a static Key; each instance
 * keeps a default FetchProcessHandlerInfo.
 */
using System.Windows.Forms;
using FIES.Client.Managers;
using FIES.Entities;
using VCLib.Client;
using FIES.Client.PlanForms;

namespace FIES.Client.Handlers
{
    internal class FetchCurrentPlanRequestHandler : BaseHandler
    {
        public static readonly IxbeVelKey Key = new IxbeVelKey(FetchCurrentPlanRequestOp.OperationName);
        private FetchProcessHandlerInfo _defaultFetchHandlerInfo;
    }
}
