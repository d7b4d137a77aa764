using System;
using System.Collections.Generic;
using VCLib.Entities.ObjectModel;
using PriteTra.Entities;
using VCLib.Common;
using VCLib.Expressions;
using System.Collections;

namespace EHR.RusTreeHandlers
{
	/// <summary>
	/// Обработчик Добавление и обновление дерева нсси
	/// </summary>
	public class EhrRusTreeHandler : KernelHandlerBase
	{
		public static readonly HandlerRegistration Registration = new HandlerRegistration("EHR", "EhrRusTreeHandler");

		public override List<ActionItem> GetKernelActions()
		{
			return new List<ActionItem>()
			{
				new ActionItem("KERNEL_INSERT", "EHR.EHR_RUS_TREE"),
				new ActionItem("KERNEL_UPDATE", "EHR.EHR_RUS_TREE"),
			};
		}

		public override void RunRecalculation(Process process, ProcessOutput outputResult)
		{
			// The "key" marker on the head process ensures a single recalculation per head
			// process, even when many tree rows are inserted or updated within it.
			if (process.GetHeadProcess().GetDataValue("key") == null)
			{
				process.GetHeadProcess().SetDataValue("key", "key");
				// Passes only the entity id; the cast assumes process.Object is an EhrObject,
				// which holds for the EHR.EHR_RUS_TREE actions registered above.
				Hashtable recalculationParams = new Hashtable { { "EntityID", ((EhrObject)process.Object).Eentity_id } };
				ProcessFactory.CreateProcess("RecalculateEHREntity", recalculationParams).Run();
			}
		}
	}
}
