/*
 * On insert or update of EHR.EHR_RUS_TREE records, runs a RecalculateEHREntity process with the
 * changed object's entity id passed as EntityID.
 */
using System;
using System.Collections.Generic;
using EHR.Entities;
using VCLib.Common;
using System.Collections;

namespace EHR.RusTreeHandlers
{
	/// <summary>
	/// Обработчик Добавление и обновление дерева нсси
	/// </summary>
	public class EhrRusTreeHandler : ProcessBase
	{
		public static readonly LookupKey Registration = new LookupKey("EHR", "EhrRusTreeHandler");

		public override List<ProcessDescriptor> GetProcesses()
		{
			return new List<ProcessDescriptor>()
			{
				new ProcessDescriptor("KERNEL_INSERT", "EHR.EHR_RUS_TREE"),
				new ProcessDescriptor("KERNEL_UPDATE", "EHR.EHR_RUS_TREE"),
			};
		}

		public override void ExecuteProcess(Process process, ProcessOutput outputResult)
		{
			// The "key" value on the head process marks that recalculation already ran. Later
			// inserts or updates under the same head process skip it, and the mark is set before
			// Run.
			if (process.GetHeadProcess().GetDataValue("key") == null)
			{
				process.GetHeadProcess().SetDataValue("key", "key");
				Hashtable recalculationParams = new Hashtable { { "EntityID", ((EhrObject)process.Object).Eentity_id } };
				DataProcessFactory.CreateProcess("RecalculateEHREntity", recalculationParams).Run();
			}
		}
	}
}
