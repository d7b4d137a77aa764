namespace Ehr.Integration
{
	using System;
	using System.Collections.Generic;
	using RaldaVia.Common;

	internal class EhrSaveNotifyHandler : ProcessHandlerBase
	{
		public static readonly HandlerRegistration SaveNotifyRegistration = new HandlerRegistration("EHR", "SaveNotifyHandler");

		public override List<ActionItem> GetProcesses()
		{
			return base.GetProcesses();
		}

        public override void HandleNotification(NotifyType messageType, Process p, ProcessOutput output)
        {
            // Only completion notifications go further; any other notification type returns at
            // once. The object is read with "as", so it is null when not an EhrObject.
            if (messageType != NotifyType.Completed)
                return;

            var i = p.Object as EhrObject;
        }
	}
}
