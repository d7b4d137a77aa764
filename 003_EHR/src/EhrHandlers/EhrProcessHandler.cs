using System.Collections.Generic;
using VCLib.Common;

namespace EhrHandlers
{
    /// <summary>
    /// The process handler of the EHR plug-in: the runner of "RecalculateEHREntity", which
    /// EhrRusTreeHandler starts (once per head process, parameter "EntityID": the entity of the
    /// inserted or updated EHR.EHR_RUS_TREE row). What the recalculation of an entity does is not
    /// in the code: the process is listed, so that starting it succeeds, and does nothing more.
    /// </summary>
    public class EhrProcessHandler : ProcessBase
    {
        public static readonly LookupKey Registration = new LookupKey("EHR", "EhrProcessHandler");

        public override List<ProcessDescriptor> GetProcesses()
        {
            List<ProcessDescriptor> result = base.GetProcesses();
            result.Add(new ProcessDescriptor("RecalculateEHREntity", null));
            return result;
        }
    }
}
