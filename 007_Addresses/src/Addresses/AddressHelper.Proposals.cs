/*
 * Copies plan values into new plan value proposals, and merges a plan's own items with items
 * loaded for the same period and Mo. CreateNewRecords and CopyValues build the same query over
 * FIES.PLAN_VALUE: a negated subquery on FIES.PLAN_VALUE_PROPOSAL tied to the outer row, plus a
 * filter on the owning plan's id. CreateNewRecords filters on one plan item, and CopyValues
 * filters on a list using In. Each returned value becomes a new proposal, and its Save is added to
 * the caller's process. CollectPlanItems keys items by their composite parameter values and flags
 * which ones came only from the load.
 */
using System;
using System.Collections.Generic;
using ConditionGroup = DependencyBuilder;
using ProposalQuery = QueryCommand;
using ExpressionLink = ExpressionHolder;
using CommandParameter = BinaryExpression;
using ColumnRef = ExpressionType;
using ValueExpression = ArrayValue;
using EntityRequest = DataQuery;
using EntityChange = AttributeSet;
using PathCollection = ExpressionList;
using PlanEntity = EntityFactories.EntityRecord;
using PlanItem = PlanRequests.PlanRequestEntity;
using PlanRequestBase = Caldanix.Planning2.ItemNames;
using EntityKey = FiesPlanItems.PathSegments;
using CandidateRecord = PlanValues.PlanValue;
using PlanValueProposal = App.PlanValues.PlanValueProposalEntity;
using GroupKey = CompositeKeys.CompositeKey;
using ExpressionFactory = Fies.Planning.PeriodCache;

namespace Addresses
{
    using PathSegment = ConfigOption;
    using CompareOperator = OperatorKind;
    internal partial class AddressHelper : ProcessBase
    {
		/// <summary>
		/// Makes one proposal per plan value of the plan whose id equals planItem's primary key,
		/// but only for values with no proposal yet for the same item and parameter; nothing is
		/// saved here, each proposal is queued as a Save step on process.
		/// </summary>
		void CreateNewRecords(VCLib.Common.Process process, PlanItem planItem)
		{
			ConditionGroup ownerConditions = new ConditionGroup();
			ProposalQuery fopCoPyContract = new ProposalQuery();
			// Negation turns the subquery into an exclusion, so a plan value is kept only when no
			// proposal matches it.
			fopCoPyContract.SetNegate(true);
			((ProposalQuery)fopCoPyContract).SetSource("FIES.PLAN_VALUE_PROPOSAL");
			ConditionGroup forOwnerPartsCopy = new ConditionGroup();
			// OwnerQueryLevel = 1 points the right-hand path at the outer FIES.PLAN_VALUE row, so
			// a proposal matches only when both its item and its parameter equal that row's.
			forOwnerPartsCopy.Add(new CommandParameter(
				new PriteTra.Expression.Path((ColumnRef)PlanValueProposal.PlanItemName),
				new PriteTra.Expression.Path((ColumnRef)CandidateRecord.PlanItemColumn) { OwnerQueryLevel = 1 }));
			forOwnerPartsCopy.Add(new CommandParameter(
				new PriteTra.Expression.Path((ColumnRef)PlanValueProposal.PlanParameterName),
				new PriteTra.Expression.Path((ColumnRef)CandidateRecord.PlanParameterColumn) { OwnerQueryLevel = 1 }));
			((ExpressionLink)fopCoPyContract).Condition = forOwnerPartsCopy;
			ownerConditions.Add(fopCoPyContract);
			// The three-step path goes from the plan value through its plan item and plan to the
			// plan id, which is compared for equality with planItem's key.
			ownerConditions.Add(
				new CommandParameter(
					new PriteTra.Expression.Path(new PathSegment[] { CandidateRecord.PlanItemColumn, EntityKey.PlanColumn, PlanRequestBase.PlanIdColumn }),
					new ValueExpression((object)((PlanEntity)planItem).PrimaryKey)));

			EntityRequest fopPartSchema = new EntityRequest("FIES.PLAN_VALUE");
			// Only the parameter, item and value are fetched, which are exactly the fields copied
			// into each proposal below.
			fopPartSchema.SetAttributes(new EntityChange((ColumnRef)CandidateRecord.PlanParameterColumn));
			fopPartSchema.Attributes.Add((ColumnRef)CandidateRecord.PlanItemColumn);
			fopPartSchema.Attributes.Add((ColumnRef)CandidateRecord.ValueColumn);
			((ExpressionLink)fopPartSchema).Condition = ownerConditions;
			foreach (CandidateRecord planFieldValue in fopPartSchema.Execute())
			{
				PlanValueProposal newProposal = (PlanValueProposal)PlanEntity.Create("FIES.PLAN_VALUE_PROPOSAL", true);
				newProposal.SetPlanItem((EntityKey)planFieldValue.GetPlanItem());
				newProposal.SetPlanParameter(planFieldValue.GetPlanParameter());
				// Copies the raw value into the proposal's own value holder.
				newProposal.GetValue().SetValue(planFieldValue.GetValue().Value);
				process.Add(new VCLib.Common.Process("Save", (PlanEntity)newProposal));
			}
		}
		/// <summary>
		/// Does the same copy as CreateNewRecords for several plans at once: the plan id is tested
		/// with In against every key in planItems, so a single query covers the whole list.
		/// </summary>
		void CopyValues(VCLib.Common.Process process, List<PlanItem> planItems)
		{
			ExpressionList positionPartsCopy = new ExpressionList();
			ConditionGroup ownerConditions;
			ProposalQuery fopCoPyContract;
			ConditionGroup forOwnerPartsCopy;
			foreach (PlanItem planItem in planItems)
            {
				// A duplicate item only repeats its key in the In list.
				positionPartsCopy.Add(new ValueExpression((object)((PlanEntity)planItem).PrimaryKey));
            }

			//Начинаем копирование данных
			ownerConditions = new ConditionGroup();
			fopCoPyContract = new ProposalQuery();
			fopCoPyContract.SetNegate(true);
			((ProposalQuery)fopCoPyContract).SetSource("FIES.PLAN_VALUE_PROPOSAL");
			forOwnerPartsCopy = new ConditionGroup();
			forOwnerPartsCopy.Add(new CommandParameter(
				new PriteTra.Expression.Path((ColumnRef)PlanValueProposal.PlanItemName),
				new PriteTra.Expression.Path((ColumnRef)CandidateRecord.PlanItemColumn) { OwnerQueryLevel = 1 }));
			forOwnerPartsCopy.Add(new CommandParameter(
				new PriteTra.Expression.Path((ColumnRef)PlanValueProposal.PlanParameterName),
				new PriteTra.Expression.Path((ColumnRef)CandidateRecord.PlanParameterColumn) { OwnerQueryLevel = 1 }));
			((ExpressionLink)fopCoPyContract).Condition = forOwnerPartsCopy;
			ownerConditions.Add(fopCoPyContract);
			// Evaluating the key list with no context yields the literal set of keys for the In
			// comparison.
			ownerConditions.Add(
				new CommandParameter(
					new PriteTra.Expression.Path(new PathSegment[] { CandidateRecord.PlanItemColumn, EntityKey.PlanColumn, PlanRequestBase.PlanIdColumn }),
					new ValueExpression(positionPartsCopy.Evaluate(null, null)),
					CompareOperator.In));

			EntityRequest fopPartSchema = new EntityRequest("FIES.PLAN_VALUE");
			fopPartSchema.SetAttributes(new EntityChange((ColumnRef)CandidateRecord.PlanParameterColumn));
			fopPartSchema.Attributes.Add((ColumnRef)CandidateRecord.PlanItemColumn);
			fopPartSchema.Attributes.Add((ColumnRef)CandidateRecord.ValueColumn);
			((ExpressionLink)fopPartSchema).Condition = ownerConditions;
			foreach (CandidateRecord planFieldValue in fopPartSchema.Execute())
			{
				PlanValueProposal newProposal = (PlanValueProposal)PlanEntity.Create("FIES.PLAN_VALUE_PROPOSAL", true);
				newProposal.SetPlanItem((EntityKey)planFieldValue.GetPlanItem());
				newProposal.SetPlanParameter(planFieldValue.GetPlanParameter());
				newProposal.GetValue().SetValue(planFieldValue.GetValue().Value);
				process.Add(new VCLib.Common.Process("Save", (PlanEntity)newProposal));
			}
		}
		/// <summary>
		/// Returns each of planItem's items paired with false, plus each item loaded for the same
		/// plan period and Mo whose composite key is not yet present, paired with true.
		/// </summary>
		IEnumerable<Tuple<EntityKey, bool>> CollectPlanItems(PlanItem planItem)
		{
			PathCollection keyPaths = new PathCollection(ExpressionFactory.GetParameterPaths("FIES.PLAN_ITEM", false, ExpressionFactory.ItemFlags.None).ToArray());
			Dictionary<GroupKey, Tuple<EntityKey, bool>> itemsByKey = new Dictionary<GroupKey, Tuple<EntityKey, bool>>();
			EntityRequest itemRequest = new EntityRequest("FIES.PLAN_ITEM", ExpressionFactory.BuildItemFilter(((PlanRequestBase)planItem).GetPlanPeriod(), ((PlanRequestBase)planItem).GetMo(), (DateTime?)null, (Guid[])null));
			itemRequest.SetAttributes(BuildPlanItemQuery());
			List<PlanEntity> loadedItems = itemRequest.Execute();
			foreach (EntityKey existingItem in ((PlanRequestBase)planItem).GetPlanItems())
			{
				// The key is built from the values of every FIES.PLAN_ITEM parameter path;
				// Dictionary.Add throws if two of planItem's own items share a key.
				GroupKey key = new GroupKey((object[])ExpressionFactory.ResolveValues((object[])keyPaths.Evaluate(existingItem, null), ExpressionFactory.ObjectArrayConverter.Default));
				itemsByKey.Add(key, new Tuple<EntityKey, bool>(existingItem, false));
			}
			foreach (EntityKey loadedItem in loadedItems)
			{
				GroupKey key = new GroupKey((object[])ExpressionFactory.ResolveValues((object[])keyPaths.Evaluate(loadedItem, null), ExpressionFactory.ObjectArrayConverter.Default));
				// Own items always win. For example, own keys A and B and loaded keys A and C give
				// A and B flagged false and the loaded C flagged true.
				if (!itemsByKey.ContainsKey(key))
				{
					itemsByKey.Add(key, new Tuple<EntityKey, bool>(loadedItem, true));
				}
			}
			return itemsByKey.Values;
		}
	}
}
