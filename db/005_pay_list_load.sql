-- The pay list file loaded by "LoadPayListItemProcess": its rows, imported in the same transaction
-- into the table DBF_PAYMENTS, become payment orders and pay list items. The parameters are named
-- as the caller names them (Npgsql passes them by name).
-- A row of the file: ACCOUNT (the bank account of the medical organisation paid), DATE (of the
-- payment), SUM, NUMBER (of the payment order), RECEIVER, PURPOSE. Its pay list item takes the
-- organisation and the payment source of that bank account (FIES.BANK_ACCOUNT), the year and
-- month of the date, the sum as its value, the load time and the loading user; its payment order
-- takes the date, number, receiver, sum and purpose. A file naming a bank account that no
-- organisation holds is refused as a whole.
CREATE OR REPLACE FUNCTION sp_LoadPayListItems("CurrentDateTime" timestamp, "UserID" uuid) RETURNS void AS $$
DECLARE
    missing text;
BEGIN
    SELECT p."ACCOUNT" INTO missing FROM "DBF_PAYMENTS" p
     WHERE NOT EXISTS (SELECT 1 FROM "FIES"."BANK_ACCOUNT" a WHERE a."AccountNumber" = p."ACCOUNT") LIMIT 1;
    IF FOUND THEN
        RAISE EXCEPTION 'No medical organisation holds the bank account % of the pay list', COALESCE(missing, '(empty)');
    END IF;
    CREATE TEMP TABLE load_pay_list ON COMMIT DROP AS
        SELECT gen_random_uuid() AS item, gen_random_uuid() AS payment_order, p.*, a."Mo" AS mo, a."PaymentSource" AS source
          FROM "DBF_PAYMENTS" p
          CROSS JOIN LATERAL (SELECT b."Mo", b."PaymentSource" FROM "FIES"."BANK_ACCOUNT" b
                               WHERE b."AccountNumber" = p."ACCOUNT" LIMIT 1) a;
    INSERT INTO "FIES"."PAY_LIST_ITEM" ("PayListItemID", "CreateDateTime", "Y", "M", "Value", "PaymentSource", "Users", "Mo", "BankAccount")
        SELECT item, $1, extract(year FROM "DATE"), extract(month FROM "DATE"), "SUM", source, $2, mo, "ACCOUNT" FROM load_pay_list;
    INSERT INTO "FIES"."PAYMENT_ORDER" ("PaymentOrderID", "OrderDate", "Number", "PaymentReceiver", "PaymentSum", "Purpose", "PayListItem")
        SELECT payment_order, "DATE", "NUMBER", "RECEIVER", "SUM", "PURPOSE", item FROM load_pay_list;
    UPDATE "FIES"."PAY_LIST_ITEM" i SET "PaymentOrder" = l.payment_order FROM load_pay_list l WHERE i."PayListItemID" = l.item;
    DROP TABLE load_pay_list;
END
$$ LANGUAGE plpgsql;
