namespace Addresses
{
    internal partial class AddressHelper : ProcessBase
    {
        private EntityChange BuildPlanItemQuery()
        {
            var query = new EntityChange();
            query.AddPath(new PriteTra.Expression.Path((ColumnRef)ColumnRef.All));
            query.AddPath(new PriteTra.Expression.Path(EntityKey.Owner, ColumnRef.All));
            query.AddPath(new PriteTra.Expression.Path(EntityKey.Candidate, ColumnRef.All));
            query.AddPath(new PriteTra.Expression.Path(EntityKey.Estimate, ColumnRef.All));
            query.AddPath(new PriteTra.Expression.Path(EntityKey.Estimate, EstimateSet.Header, ColumnRef.All));
            query.AddPath(new PriteTra.Expression.Path(EntityKey.Estimate, EstimateSet.Plan, PlanEntity.Title));
            query.AddPath(new PriteTra.Expression.Path(EntityKey.Estimate, EstimateSet.Attributes, ColumnRef.All));
            query.AddPath(new PriteTra.Expression.Path(EntityKey.Estimate, EstimateSet.Request, PlanRequest.Status, PlanRequestStatus.Name));
            query.AddPath(new PriteTra.Expression.Path(EntityKey.Candidate, CandidateRecord.Plan, PlanEntity.Title));
            query.AddPath(new PriteTra.Expression.Path(EntityKey.Candidate, CandidateRecord.EstimateState, ColumnRef.All));
            query.AddPath(new PriteTra.Expression.Path(EntityKey.Candidate, CandidateRecord.EstimateState, EstimateStatus.Code));
            query.AddPath(new PriteTra.Expression.Path(EntityKey.Candidate, CandidateRecord.Comment));
            query.AddPath(new PriteTra.Expression.Path(EntityKey.Candidate, CandidateRecord.EstimateState, EstimateStatus.Previous, ColumnRef.All));
            query.AddPath(new PriteTra.Expression.Path(EntityKey.Candidate, CandidateRecord.EstimateState, EstimateStatus.Current, ColumnRef.All));
            query.AddPath(new PriteTra.Expression.Path(EntityKey.Candidate, CandidateRecord.Details, ColumnCatalog.Default, ColumnRef.All));
            query.AddPath(new PriteTra.Expression.Path(EntityKey.Candidate, CandidateRecord.Estimates, EstimateSet.Status));
            query.AddPath(new PriteTra.Expression.Path(EntityKey.Candidate, CandidateRecord.Estimates, EstimateSet.Plan));
            // Both sub-queries are expanded here so the loop below can add every configured
            // attribute column to the candidate details and the estimate attributes alike. The
            // attribute columns come from ExpressionFactory at run time, so they can't be listed
            // as fixed paths above.
            var detailsQuery = query.Expand(new PriteTra.Expression.Path(EntityKey.Candidate, CandidateRecord.Details));
            var attributesQuery = query.Expand(new PriteTra.Expression.Path(EntityKey.Estimate, EstimateSet.Attributes));
            foreach (AttributeName attribute in ExpressionFactory.GetAttributes().Values)
            {
                detailsQuery.AddColumn((ColumnRef)attribute);
                attributesQuery.AddColumn((ColumnRef)attribute);
            }
            // Details and location are added after the attribute loop and go through the same path
            // that was expanded above.
            query.AddPath(new PriteTra.Expression.Path(EntityKey.Candidate, CandidateRecord.Details, ColumnRef.All));
            query.AddPath(new PriteTra.Expression.Path(EntityKey.Candidate, CandidateRecord.Location, ColumnRef.All));
            query.SetSource(ExpressionFactory.GetTable("FIES.PLAN_ITEM"));
            return query;
        }

        /// <summary>
        /// A new item always needs saving. An existing one needs saving only when one of the seven
        /// address fields checked below has changed. Changes to any other field return false.
        /// </summary>
        public static bool NeedsSave(PlanItem item)
        {
            if (item.IsNew)
            {
                return true;
            }
            return item.Fields()[PlanItem.CountryKey].IsModified() ||
                item.Fields()[PlanItem.RegionKey].IsModified() ||
                item.Fields()[PlanItem.CityKey].IsModified() ||
                item.Fields()[PlanItem.StreetKey].IsModified() ||
                item.Fields()[PlanItem.HouseKey].IsModified() ||
                item.Fields()[PlanItem.DistrictKey].IsModified() ||
                item.Fields()[PlanItem.ZoneKey].IsModified();
        }

        public static string BuildItemKey(PlanItem item)
        {
            // Each part is separated by "~@|~@", so parts that hold ordinary punctuation don't run
            // into each other. The order is fixed: country, region, city, street, house, district,
            // zone. Two items with the same parts give the same key.
            return string.Format("{0}~@|~@{1}~@|~@{2}~@|~@{3}~@|~@{4}~@|~@{5}~@|~@{6}",
                item.Country().AsText(),
                item.Region().AsText(),
                item.City().AsText(),
                item.Street().AsText(),
                item.House().AsText(),
                item.District() == null ? string.Empty : item.District().DistrictRecord().Id().ToString(),
                item.Zone() == null ? string.Empty : item.Zone().ZoneRecord().Id().ToString()
            );
        }
    }
}
