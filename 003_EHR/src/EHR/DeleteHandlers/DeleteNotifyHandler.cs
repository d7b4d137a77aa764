/*
 * Handles a completed Delete process on an additional reference-book parameters object. It
 * attaches a delete filter built from the ReferenceBooksEntity.EhrRef path to that object, clears
 * its Flag and then deletes its current entity. GetSubscriptions adds the Delete subscription to
 * the base list, so HandleStage is called for Delete processes.
 */
using System;
using System.Collections.Generic;
using ExpressionBuilder = AttributeSet;
using EHR.Entities;
using VCLib.Common;
using PriteTra.Expression;
namespace EHR.DeleteHandlers
{
	/// <summary>
	/// Обработчик удаления дополнительных параметров справочников
	/// </summary>
	class DeleteNotifyHandler : ProcessBase
	{
		public static readonly LookupKey Registration = new LookupKey("EHR", "DeleteNotifyHandler");

		public override List<ProcessDescriptor> GetSubscriptions()
		{
			List<ProcessDescriptor> list = base.GetSubscriptions();
			list.Add(new ProcessDescriptor("Delete", (string)null));
			return list;
		}

		public override void HandleStage(ActionMode notifyType, Process process, ProcessOutput outputResult)
		{
			if (notifyType == ActionMode.Runned)
			{
				if (process.Object is EhrObject)
				{
					EhrObject controller = (EhrObject)(process.Object);
					// Only the Delete process on objects whose description name is
					// EHR.ADDITIONAL_EHR_REF_BOOKS_PARAMS is acted on; any other process or object
					// is passed over.
					if (process.Name == "Delete" && controller.Description.Name == "EHR.ADDITIONAL_EHR_REF_BOOKS_PARAMS")
					{

						ReferenceBooksEntity deletedEntity = controller as ReferenceBooksEntity;
						ReferenceBooksEntity ehrAdditionalBookParams = controller as ReferenceBooksEntity;

						Path pathEhrRef = new Path(ReferenceBooksEntity.EhrRef);
						ExpressionBuilder filter = new ExpressionBuilder();
						filter.AddPath(pathEhrRef);

						// Both variables hold the same object, so the filter and the cleared Flag
						// are set on the entity whose CurrentEntity is deleted next.
						ehrAdditionalBookParams.AddDeleteFilter(filter);
						deletedEntity.Flag = false;
						deletedEntity.CurrentEntity.Delete();
					}
				}
			}
		}
	}
}
