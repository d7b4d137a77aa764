/*
 * Builds the path query used to load plan items with their plan, values, estimate entries and
 * month columns, and provides two static helpers over an address entity: one decides whether it
 * must be saved, the other joins its address parts into a text key. NeedsSave and BuildItemKey
 * look at the same seven parts (house, block, flat, zip code, address line, city and street), so a
 * part added to one should be weighed for the other.
 */
using EntityChange = AttributeSet;
using ColumnRef = ExpressionType;
using AttributeName = Schema.FieldDescriptor;
using EntityKey = FiesPlanItems.PathSegments;
using CandidateRecord = PlanValues.PlanValue;
using EstimateSet = PlanValueSmos.PlanValueSmo;
using EstimateStatus = PlanParameters.ParameterDefinition;
using ColumnCatalog = Fies.MonthValues.MonthValueCollection;
using ExpressionFactory = Fies.Planning.PeriodCache;
using PlanItem = AddressModel.AddressEntity;

namespace Addresses
{
    internal partial class AddressHelper : ProcessBase
    {
        /// <summary>
        /// Only builds and returns the query; nothing is loaded here, and each call makes a fresh
        /// query.
        /// </summary>
        private EntityChange BuildPlanItemQuery()
        {
            var query = new EntityChange();
            // All columns of the item itself; the following paths add related entities reached
            // from it.
            query.AddPath(new PriteTra.Expression.Path((ColumnRef)ColumnRef.All));
            query.AddPath(new PriteTra.Expression.Path(EntityKey.PlanColumn, ColumnRef.All));
            query.AddPath(new PriteTra.Expression.Path(EntityKey.PlanValuesColumn, ColumnRef.All));
            query.AddPath(new PriteTra.Expression.Path(EntityKey.PlanValueSmosColumn, ColumnRef.All));
            query.AddPath(new PriteTra.Expression.Path(EntityKey.PlanValueSmosColumn, EstimateSet.PlanItemSmoColumn, ColumnRef.All));
            query.AddPath(new PriteTra.Expression.Path(EntityKey.PlanValueSmosColumn, EstimateSet.SmoColumn, ColumnRef.IdField));
            query.AddPath(new PriteTra.Expression.Path(EntityKey.PlanValueSmosColumn, EstimateSet.PlanItemMonthValuesSmoColumn, ColumnRef.All));
            // Reaches four levels down but fetches only the status column of the request status,
            // not the whole entity.
            query.AddPath(new PriteTra.Expression.Path(EntityKey.PlanValueSmosColumn, EstimateSet.PlanItemSmoColumn, PlanItemSmoModel.PlanItemSmoEntity.SmoPlanRequestStatusField, SmoPlanRequestStatusEntity.StatusColumn));
            // Only the identifier of the subprogram is requested, not its other columns.
            query.AddPath(new PriteTra.Expression.Path(EntityKey.PlanValuesColumn, CandidateRecord.SubprogrammColumn, ColumnRef.IdField));
            query.AddPath(new PriteTra.Expression.Path(EntityKey.PlanValuesColumn, CandidateRecord.PlanParameterColumn, ColumnRef.All));
            query.AddPath(new PriteTra.Expression.Path(EntityKey.PlanValuesColumn, CandidateRecord.PlanParameterColumn, ColumnRef.IdField));
            query.AddPath(new PriteTra.Expression.Path(EntityKey.PlanValuesColumn, CandidateRecord.ValueColumn));
            query.AddPath(new PriteTra.Expression.Path(EntityKey.PlanValuesColumn, CandidateRecord.PlanParameterColumn, EstimateStatus.ParameterGroupKey, ColumnRef.All));
            query.AddPath(new PriteTra.Expression.Path(EntityKey.PlanValuesColumn, CandidateRecord.PlanParameterColumn, EstimateStatus.Unit, ColumnRef.All));
            query.AddPath(new PriteTra.Expression.Path(EntityKey.PlanValuesColumn, CandidateRecord.PlanItemMonthValuesColumn, ColumnCatalog.MonthValuesColumn, ColumnRef.All));
            query.AddPath(new PriteTra.Expression.Path(EntityKey.PlanValuesColumn, CandidateRecord.PlanValueSmosColumn, EstimateSet.ValueColumn));
            query.AddPath(new PriteTra.Expression.Path(EntityKey.PlanValuesColumn, CandidateRecord.PlanValueSmosColumn, EstimateSet.SmoColumn));
            // Both subsets are taken after the paths that reach them were added above, so each
            // subset is the existing month-values branch of the query.
            var detailsQuery = query.GetSubset(new PriteTra.Expression.Path(EntityKey.PlanValuesColumn, CandidateRecord.PlanItemMonthValuesColumn));
            var attributesQuery = query.GetSubset(new PriteTra.Expression.Path(EntityKey.PlanValueSmosColumn, EstimateSet.PlanItemMonthValuesSmoColumn));
            // Each month column from the period cache is added to both month-value branches, so
            // they request the same months; if the cache holds no months, only the paths with all
            // columns remain.
            foreach (AttributeName attribute in ExpressionFactory.MonthKeysByCode().Values)
            {
                detailsQuery.Add((ColumnRef)attribute);
                attributesQuery.Add((ColumnRef)attribute);
            }
            query.AddPath(new PriteTra.Expression.Path(EntityKey.PlanValuesColumn, CandidateRecord.PlanItemMonthValuesColumn, ColumnRef.All));
            query.AddPath(new PriteTra.Expression.Path(EntityKey.PlanValuesColumn, CandidateRecord.TfomsStatusColumn, ColumnRef.All));
            // Merges in every path of the plan named "FIES.PLAN_ITEM", on top of the paths built
            // above.
            query.AddPaths(ExpressionFactory.GetPlanByName("FIES.PLAN_ITEM").Paths);
            return query;
        }

        public static bool NeedsSave(PlanItem item)
        {
            // A new item is always saved, whatever its field change flags say.
            if (item.IsNew)
            {
                return true;
            }
            // True as soon as any of the seven address fields is flagged as changed; changes to
            // other fields alone return false.
            return item.GetFields()[PlanItem.HouseKey].IsChanged ||
                item.GetFields()[PlanItem.BlockKey].IsChanged ||
                item.GetFields()[PlanItem.FlatKey].IsChanged ||
                item.GetFields()[PlanItem.ZipCodeKey].IsChanged ||
                item.GetFields()[PlanItem.FreeAddressStringKey].IsChanged ||
                item.GetFields()[PlanItem.CityKey].IsChanged ||
                item.GetFields()[PlanItem.StreetKey].IsChanged;
        }

        public static string BuildItemKey(PlanItem item)
        {
            // Each part is separated by "~@|~@", so parts that hold ordinary punctuation don't run
            // into each other. The order is fixed: house, block, flat, zip code, address line, city,
            // street. Two items with the same parts give the same key.
            return string.Format("{0}~@|~@{1}~@|~@{2}~@|~@{3}~@|~@{4}~@|~@{5}~@|~@{6}",
                item.House.GetText(),
                item.Block.GetText(),
                item.Flat.GetText(),
                item.ZipCode.GetText(),
                item.FreeAddressString.GetText(),
                item.City == null ? string.Empty : item.City.PrimaryKey.ToString(),
                item.Street == null ? string.Empty : item.Street.PrimaryKey.ToString()
            );
        }
    }
}
