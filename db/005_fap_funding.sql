-- The column "FapFunding" of FIES.MO_DEPARTMENT read with a plan period as its argument: the FAP
-- funding norm (FIES.FAP_FUNDING) whose population range holds the department's people count and
-- whose dates cover the period's year; the latest such norm when several do.
CREATE OR REPLACE FUNCTION fies_department_fap_funding("MoDepartmentID" uuid, "PlanPeriod" uuid) RETURNS uuid AS $$
    SELECT f."FapFundingID"
    FROM "FIES"."FAP_FUNDING" f, "FIES"."MO_DEPARTMENT" d, "FIES"."PLAN_PERIOD" p
    WHERE d."MoDepartmentID" = $1 AND p."PlanPeriodID" = $2
        AND d."PeopleCount" >= COALESCE(f."PopulationSizeBegin", 0)
        AND (f."PopulationSizeEnd" IS NULL OR d."PeopleCount" <= f."PopulationSizeEnd")
        AND (f."DateBegin" IS NULL OR f."DateBegin" < make_date(p."Year" + 1, 1, 1))
        AND (f."DateEnd" IS NULL OR f."DateEnd" >= make_date(p."Year", 1, 1))
    ORDER BY f."DateBegin" DESC NULLS LAST
    LIMIT 1
$$ LANGUAGE sql STABLE;
