/*
 * A handler whose static Key is built once from ChangeMonitoringPeriodStatusOp.OperationName,
 * which ties the handler to that operation.
 */
using FIES.Entities;
using VCLib.Client;
using System.Windows.Forms;
using FIES.Client.Operations;
using FIES.Client.DataForms;

namespace FIES.Client.Handlers
{
    internal class ChangeMonitoringPeriodStatusesProcessHandler : BaseHandler
    {
        public static readonly IxbeVelKey Key = new IxbeVelKey(ChangeMonitoringPeriodStatusOp.OperationName);
    }
}
