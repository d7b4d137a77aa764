-- Numbers handed out per (EntityID, NumberName), kept in FIES.GEN_NUMBERS."NextNumber".
-- The parameters are named as the callers name them (Npgsql passes them by name); the bodies
-- read them by position, as their names are also column names.

-- The next number (and count numbers reserved from it) as "Result"; -1 when it fails.
CREATE OR REPLACE FUNCTION sp_GenerateNumber("EntityID" integer, "NumberName" varchar, "count" integer DEFAULT 1,
    OUT "Result" integer)
AS $$
BEGIN
    PERFORM pg_advisory_xact_lock($1, hashtext($2));
    UPDATE "FIES"."GEN_NUMBERS" g SET "NextNumber" = g."NextNumber" + COALESCE($3, 1)
     WHERE g."EntityID" = $1 AND g."NumberName" = $2
    RETURNING g."NextNumber" - COALESCE($3, 1) INTO "Result";
    IF NOT FOUND THEN
        "Result" := 1;
        INSERT INTO "FIES"."GEN_NUMBERS" ("GenNumbersID", "EntityID", "NumberName", "NextNumber")
        VALUES (gen_random_uuid(), $1, $2, 1 + COALESCE($3, 1));
    END IF;
EXCEPTION WHEN OTHERS THEN
    "Result" := -1;
END
$$ LANGUAGE plpgsql;

-- The next number of a series from StartNumber to EndNumber as text; '-2' when the series is
-- used up, '-1' when it fails.
CREATE OR REPLACE FUNCTION sp_GenerateSpravkaGibddNumber("EntityID" integer, "NumberName" varchar,
    "StartNumber" varchar, "EndNumber" varchar, OUT "Result" varchar)
AS $$
DECLARE
    next_number bigint;
BEGIN
    PERFORM pg_advisory_xact_lock($1, hashtext($2));
    SELECT g."NextNumber" INTO next_number FROM "FIES"."GEN_NUMBERS" g
     WHERE g."EntityID" = $1 AND g."NumberName" = $2;
    IF NOT FOUND THEN
        next_number := $3::bigint;
        INSERT INTO "FIES"."GEN_NUMBERS" ("GenNumbersID", "EntityID", "NumberName", "NextNumber")
        VALUES (gen_random_uuid(), $1, $2, next_number);
    END IF;
    next_number := GREATEST(next_number, $3::bigint);
    IF next_number > $4::bigint THEN
        "Result" := '-2';
        RETURN;
    END IF;
    UPDATE "FIES"."GEN_NUMBERS" g SET "NextNumber" = next_number + 1
     WHERE g."EntityID" = $1 AND g."NumberName" = $2;
    "Result" := next_number::varchar;
EXCEPTION WHEN OTHERS THEN
    "Result" := '-1';
END
$$ LANGUAGE plpgsql;
