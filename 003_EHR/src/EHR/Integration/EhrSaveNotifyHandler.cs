/*
 * A process handler that registers no extra processes and acts only at the processing-complete
 * stage, where it reads the process object as an EhrObject.
 */
namespace Ehr.Integration
{
	using System;
	using System.Collections.Generic;
	using VCLib.Common;
	using EHR.Entities;

	internal class EhrSaveNotifyHandler : ProcessBase
	{
		public static readonly LookupKey SaveNotifyRegistration = new LookupKey("EHR", "SaveNotifyHandler");

		public override List<ProcessDescriptor> GetProcesses()
		{
			return base.GetProcesses();
		}

        public override void HandleStage(ActionMode messageType, Process p, ProcessOutput output)
        {
            // Every other stage returns at once.
            if (messageType != ActionMode.ProcessingComplete)
                return;

            var i = p.Object as EhrObject;
        }
	}
}
