using FIES.Entities;
using VCLib.Client;
using VCLib.Entities;
using VCLib.Reflection;
using System.Windows.Forms;
using VCLib.CrossReference;
using DevExpress.LookAndFeel.Design;
using FIES.Client.Operations;
using IxbeVel.Entities;
using FIES.Client.DataForms;

namespace FIES.Client.Handlers
{
    /// <summary>
    /// Handler registered under the monitoring period status change operation.
    /// </summary>
    internal class ChangeMonitoringPeriodStatusesProcessHandler : BaseHandler
    {
        /// <summary>
        /// Built once per type from the operation name, so this handler's key matches that
        /// operation.
        /// </summary>
        public static readonly IxbeVelKey Key = new IxbeVelKey(ChangeMonitoringPeriodStatusOp.OperationName);
    }
}
