-- Cascade deletes run in the transaction of a "Delete" process, before its record is deleted.
-- The parameter is named as the callers name it (Npgsql passes it by name).

-- The rows that depend on the plan request "ID": its plan items with their values, SMO splits,
-- month values and proposals, and the request's notes, files, statuses, split settings and
-- protocol entries.
CREATE OR REPLACE FUNCTION sp_DeletePlan("ID" uuid) RETURNS void AS $$
BEGIN
    CREATE TEMP TABLE del_items ON COMMIT DROP AS
        SELECT "PlanItemID" AS id FROM "FIES"."PLAN_ITEM" WHERE "Plan" = $1;
    CREATE TEMP TABLE del_values ON COMMIT DROP AS
        SELECT "PlanValueID" AS id, "PlanItemMonthValues" AS months FROM "FIES"."PLAN_VALUE" WHERE "PlanItem" IN (SELECT id FROM del_items);
    -- The month rows are the ones the values and their SMO splits link to, deleted after them.
    CREATE TEMP TABLE del_smo_months ON COMMIT DROP AS
        SELECT "PlanItemMonthValuesSmo" AS months FROM "FIES"."PLAN_VALUE_SMO" WHERE "PlanValue" IN (SELECT id FROM del_values);
    DELETE FROM "FIES"."PLAN_VALUE_SMO" WHERE "PlanValue" IN (SELECT id FROM del_values);
    DELETE FROM "FIES"."PLAN_ITEM_MONTH_VALUES_SMO" WHERE "MonthValuesID" IN (SELECT months FROM del_smo_months);
    DELETE FROM "FIES"."PLAN_NOTE" WHERE "PlanRequest" = $1 OR "PlanItem" IN (SELECT id FROM del_items)
        OR "PlanValue" IN (SELECT id FROM del_values);
    DELETE FROM "FIES"."PLAN_VALUE" WHERE "PlanValueID" IN (SELECT id FROM del_values);
    DELETE FROM "FIES"."PLAN_ITEM_MONTH_VALUES" WHERE "MonthValuesID" IN (SELECT months FROM del_values);
    DELETE FROM "FIES"."PLAN_VALUE_PROPOSAL" WHERE "PlanItem" IN (SELECT id FROM del_items);
    DELETE FROM "FIES"."PLAN_ITEM_SMO" WHERE "PlanItem" IN (SELECT id FROM del_items);
    DELETE FROM "FIES"."PLAN_ITEM" WHERE "PlanItemID" IN (SELECT id FROM del_items);
    DELETE FROM "FIES"."PLAN_REQUEST_ATTACHMENT_FILE" WHERE "PlanRequest" = $1;
    DELETE FROM "FIES"."SMO_PLAN_REQUEST_STATUS" WHERE "PlanRequest" = $1;
    DELETE FROM "FIES"."SPLIT_SETTINGS" WHERE "PlanRequest" = $1;
    DELETE FROM "FIES"."REQUEST_IN_PROTOCOL" WHERE "PlanRequest" = $1;
    DELETE FROM "FIES"."PROTOCOL_REQUEST_RESULT" WHERE "PlanRequest" = $1;
    DROP TABLE del_smo_months;
    DROP TABLE del_values;
    DROP TABLE del_items;
END
$$ LANGUAGE plpgsql;

-- The rows of the financial plan closing "ID": its items with their closed coefficients,
-- values, month tariffs and months (the months an item links to, deleted after the item).
CREATE OR REPLACE FUNCTION sp_DeleteTpFinClose("ID" uuid) RETURNS void AS $$
BEGIN
    CREATE TEMP TABLE del_close_items ON COMMIT DROP AS
        SELECT "TpFinCloseItemID" AS id, "TpFinClosedMonths" AS months FROM "FIES"."TP_FIN_CLOSE_ITEM" WHERE "TpFinClose" = $1;
    DELETE FROM "FIES"."TP_FIN_CLOSED_COEF" WHERE "TpFinCloseItem" IN (SELECT id FROM del_close_items);
    DELETE FROM "FIES"."TP_FIN_CLOSED_VALUE" WHERE "TpFinCloseItem" IN (SELECT id FROM del_close_items);
    DELETE FROM "FIES"."TP_FIN_CLOSED_MONTH_TARIFS" WHERE "TpFinCloseItem" IN (SELECT id FROM del_close_items);
    DELETE FROM "FIES"."TP_FIN_CLOSE_ITEM" WHERE "TpFinCloseItemID" IN (SELECT id FROM del_close_items);
    DELETE FROM "FIES"."TP_FIN_CLOSED_MONTHS" WHERE "TpFinCloseItem" IN (SELECT id FROM del_close_items)
        OR "MonthValuesID" IN (SELECT months FROM del_close_items);
    DROP TABLE del_close_items;
END
$$ LANGUAGE plpgsql;
