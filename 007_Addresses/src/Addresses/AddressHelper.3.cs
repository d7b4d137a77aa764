using System;
using System.Collections.Generic;

namespace Addresses
{
    internal partial class AddressHelper : ProcessBase
    {
		/// <summary>
		/// Builds proposals for a single plan item by filtering plan values on the item's primary
		/// key through plan item, variant and id.
		/// </summary>
		void CreateNewRecords(VCLib.Common.Process process, PlanItem planItem)
		{
			ConditionGroup ownerConditions = new ConditionGroup();
			ProposalQuery fopCoPyContract = new ProposalQuery();
			// The copy query is set to update organisation periods on the proposals it touches.
			fopCoPyContract.MustUpdateOrgPeriods(true);
			((ExpressionLink)fopCoPyContract).SetPath("FIES.PLAN_VALUE_PROPOSAL");
			ConditionGroup forOwnerPartsCopy = new ConditionGroup();
			// Each proposal is matched to the owner value row by plan item and status, taken one
			// query level up.
			forOwnerPartsCopy.Add(new CommandParameter(
				new PriteTra.Expression.Path((ColumnRef)PlanValueProposal.PlanItemField),
				new PriteTra.Expression.Path((ColumnRef)CandidateRecord.PlanItemField) { OwnerQueryLevel = 1 }));
			forOwnerPartsCopy.Add(new CommandParameter(
				new PriteTra.Expression.Path((ColumnRef)PlanValueProposal.StatusField),
				new PriteTra.Expression.Path((ColumnRef)CandidateRecord.StatusField) { OwnerQueryLevel = 1 }));
			((ExpressionLink)fopCoPyContract).ForOwnerPartsCopy = forOwnerPartsCopy;
			ownerConditions.Add(fopCoPyContract);
			ownerConditions.Add(
				new CommandParameter(
					new PriteTra.Expression.Path(new PathSegment[] { CandidateRecord.PlanItemField, EntityKey.VariantField, PlanRequestBase.IdField }),
					new ValueExpression((object)((PlanEntity)planItem).PrimaryKey)));

			EntityRequest fopPartSchema = new EntityRequest("FIES.PLAN_VALUE");
			fopPartSchema.AddTarget(new EntityChange((ColumnRef)CandidateRecord.StatusField));
			fopPartSchema.GetColumns().Add((ColumnRef)CandidateRecord.PlanItemField);
			fopPartSchema.GetColumns().Add((ColumnRef)CandidateRecord.ValueField);
			((ExpressionLink)fopPartSchema).ForOwnerPartsCopy = ownerConditions;
			// For every plan value row found, a new proposal is created with the same plan item,
			// status and a snapshot of its values.
			foreach (CandidateRecord planFieldValue in fopPartSchema.LoadData())
			{
				PlanValueProposal newProposal = (PlanValueProposal)PlanEntity.Create("FIES.PLAN_VALUE_PROPOSAL", true);
				newProposal.SetPlanItem((EntityKey)((PlanEntity)planFieldValue.GetMasterObject()).GetValue((ExecutionCallback)null));
				newProposal.SetStatus((EstimateStatus)((PlanEntity)planFieldValue.GetStatusObject()).GetValue((ExecutionCallback)null));
				// A snapshot is assigned so the proposal holds the values as loaded at this
				// moment.
				newProposal.GetValueSet().Assign(planFieldValue.GetValueSet().Snapshot());
				process.Add(ResultFactory.CreateItem((PlanEntity)newProposal));
			}
		}
		/// <summary>
		/// Same copy as for a single item, but for several plan items at once.
		/// </summary>
		void CopyValues(VCLib.Common.Process process, List<PlanItem> planItems)
		{
			// The list of primary keys feeds the In condition below, so one load covers every plan
			// item instead of one query per item.
			ExpressionList positionPartsCopy = new ExpressionList(planItems.Count);
			ConditionGroup ownerConditions;
			ProposalQuery fopCoPyContract;
			ConditionGroup forOwnerPartsCopy;
			foreach (PlanItem planItem in planItems)
            {
				positionPartsCopy.Add(new ValueExpression((object)((PlanEntity)planItem).PrimaryKey));
            }

			//Начинаем копирование данных
			ownerConditions = new ConditionGroup();
			fopCoPyContract = new ProposalQuery();
			fopCoPyContract.MustUpdateOrgPeriods(true);
			((ExpressionLink)fopCoPyContract).SetPath("FIES.PLAN_VALUE_PROPOSAL");
			forOwnerPartsCopy = new ConditionGroup();
			forOwnerPartsCopy.Add(new CommandParameter(
				new PriteTra.Expression.Path((ColumnRef)PlanValueProposal.PlanItemField),
				new PriteTra.Expression.Path((ColumnRef)CandidateRecord.PlanItemField) { OwnerQueryLevel = 1 }));
			forOwnerPartsCopy.Add(new CommandParameter(
				new PriteTra.Expression.Path((ColumnRef)PlanValueProposal.StatusField),
				new PriteTra.Expression.Path((ColumnRef)CandidateRecord.StatusField) { OwnerQueryLevel = 1 }));
			((ExpressionLink)fopCoPyContract).ForOwnerPartsCopy = forOwnerPartsCopy;
			ownerConditions.Add(fopCoPyContract);
			// With an empty planItems list the In condition has no values to match.
			ownerConditions.Add(
				new CommandParameter(
					new PriteTra.Expression.Path(new PathSegment[] { CandidateRecord.PlanItemField, EntityKey.VariantField, PlanRequestBase.IdField }),
					positionPartsCopy,
					CompareOperator.In));

			EntityRequest fopPartSchema = new EntityRequest("FIES.PLAN_VALUE");
			fopPartSchema.AddTarget(new EntityChange((ColumnRef)CandidateRecord.StatusField));
			fopPartSchema.GetColumns().Add((ColumnRef)CandidateRecord.PlanItemField);
			fopPartSchema.GetColumns().Add((ColumnRef)CandidateRecord.ValueField);
			((ExpressionLink)fopPartSchema).ForOwnerPartsCopy = ownerConditions;
			foreach (CandidateRecord planFieldValue in fopPartSchema.LoadData())
			{
				PlanValueProposal newProposal = (PlanValueProposal)PlanEntity.Create("FIES.PLAN_VALUE_PROPOSAL", true);
				newProposal.SetPlanItem((EntityKey)((PlanEntity)planFieldValue.GetMasterObject()).GetValue((ExecutionCallback)null));
				newProposal.SetStatus((EstimateStatus)((PlanEntity)planFieldValue.GetStatusObject()).GetValue((ExecutionCallback)null));
				newProposal.GetValueSet().Assign(planFieldValue.GetValueSet().Snapshot());
				process.Add(ResultFactory.CreateItem((PlanEntity)newProposal));
			}
		}
		/// <summary>
		/// Returns one entry per grouping key: existing items keep their original entity with
		/// false, loaded items whose key is not already present are added with true.
		/// </summary>
		IEnumerable<Tuple<EntityKey, bool>> CollectPlanItems(PlanItem planItem)
		{
			PathCollection keyPaths = ExpressionFactory.CreatePaths("FIES.PLAN_ITEM", false, ExpressionFactory.PathOptions.None);
			Dictionary<GroupKey, Tuple<EntityKey, bool>> itemsByKey = new Dictionary<GroupKey, Tuple<EntityKey, bool>>();
			EntityRequest itemRequest = ExpressionFactory.CreateRequest(((PlanRequestBase)planItem).GetPlanId(), ((PlanRequestBase)planItem).GetVariantId(), (DateTime?)null, (Guid[])null);
			itemRequest.AddTarget(BuildPlanItemQuery());
			FieldList loadedItems = itemRequest.LoadData();
			foreach (EntityKey existingItem in ((PlanRequestBase)planItem).GetItems())
			{
				// Adding a duplicate key throws here, so two existing items that evaluate to the
				// same key values make the method fail.
				GroupKey key = new GroupKey((object[])ExpressionFactory.ToKeyValues((object[])((PriteTra.Expression.Lexem)keyPaths).Evaluate(existingItem, null), ExpressionFactory.KeyOptions.None));
				itemsByKey.Add(key, new Tuple<EntityKey, bool>(existingItem, false));
			}
			foreach (EntityKey loadedItem in loadedItems)
			{
				GroupKey key = new GroupKey((object[])ExpressionFactory.ToKeyValues((object[])((PriteTra.Expression.Lexem)keyPaths).Evaluate(loadedItem, null), ExpressionFactory.KeyOptions.None));
				// Existing items win on a key clash; a loaded item with the same key is dropped
				// rather than replacing the existing one.
				if (!itemsByKey.ContainsKey(key))
				{
					itemsByKey.Add(key, new Tuple<EntityKey, bool>(loadedItem, true));
				}
			}
			// The order follows dictionary insertion only while nothing is removed, which holds
			// here: existing items first, then new loaded ones.
			return itemsByKey.Values;
		}
	}
}
