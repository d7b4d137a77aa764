using System;
using System.Collections.Generic;
using VCLib.Entities.ObjectModel;
using PriteTra.Entities;
using VCLib.Common;
using PriteTra.Expression;
using PriteTra.Entities.ObjectModel;
namespace EHR.DeleteHandlers
{
	/// <summary>
	/// Обработчик удаления дополнительных параметров справочников
	/// </summary>
	class DeleteNotifyHandler : ProcessHandlerBase
	{
		public static readonly HandlerRegistration Registration = new HandlerRegistration("EHR", "DeleteNotifyHandler");

		public override List<ActionItem> ListActions()
		{
			List<ActionItem> list = base.ListActions();
			// Subscribes only to the "Delete" action; the null second argument leaves the entity
			// unrestricted here, so HandleDeleteProcess filters by description name itself.
			list.Add(new ActionItem("Delete", (string)null));
			return list;
		}

		public override void HandleDeleteProcess(NotifyType notifyType, Process process, ProcessOutput outputResult)
		{
			// Acts only on the Called notification, so the linked records are removed once per
			// delete process.
			if (notifyType == NotifyType.Called)
			{
				if (process.Object is EhrObject)
				{
					EhrObject controller = (EhrObject)(process.Object);
					if (process.Name == "Delete" && controller.Description.Name == "EHR.ADDITIONAL_EHR_REF_BOOKS_PARAMS")
					{

						// Both variables reference the same object. If controller is not a
						// ReferenceBooksEntity, both are null and the calls below throw.
						ReferenceBooksEntity deletedEntity = controller as ReferenceBooksEntity;
						ReferenceBooksEntity ehrAdditionalBookParams = controller as ReferenceBooksEntity;

						// Filters the delete on the EhrRef navigation path so that linked records
						// are removed together with the parameter.
						Path pathEhrRef = new Path(ReferenceBooksEntity.EhrRef);
						ExpressionBuilder filter = new ExpressionBuilder();
						filter.SetNavigationPath(pathEhrRef);

						ehrAdditionalBookParams.AddDeleteFilter(filter);
						// Flag is cleared before Delete on the current entity; the filter must
						// already be attached by then.
						deletedEntity.Flag = false;
						deletedEntity.CurrentEntity.Delete();
					}
				}
			}
		}
	}
}
