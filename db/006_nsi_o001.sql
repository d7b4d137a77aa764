-- An update of the O001 (OKSM, the world's countries) reference book, run by "NSIUpdateProcess"
-- for an FIES.NSI_UPDATE record naming this procedure; the parameter is named as the caller names
-- it (Npgsql passes it by name).
-- "Xml" is the book's file: every element with a KOD child is an entry, its children named as the
-- columns of FIES.O001_OKSM (KOD, NAME11, NAME12, ALFA2, ALFA3, NOMDESCR, NOMAKT, DATA_UPD as
-- dd.mm.yyyy or yyyy-mm-dd); the file is read as windows-1251 where its declaration says so, else
-- as UTF-8. Entries found by KOD are updated, the others added.
CREATE OR REPLACE FUNCTION sp_UpdateO001("Xml" bytea) RETURNS void AS $$
BEGIN
    CREATE TEMP TABLE nsi_o001 ON COMMIT DROP AS
        SELECT * FROM xmltable('//*[KOD]' PASSING CAST(convert_from($1,
                CASE WHEN lower(encode(substring($1 FROM 1 FOR 100), 'escape')) LIKE '%windows-1251%' THEN 'WIN1251' ELSE 'UTF8' END) AS xml)
            COLUMNS "KOD" text PATH 'KOD', "NAME11" text PATH 'NAME11', "NAME12" text PATH 'NAME12', "ALFA2" text PATH 'ALFA2',
                "ALFA3" text PATH 'ALFA3', "NOMDESCR" text PATH 'NOMDESCR', "NOMAKT" text PATH 'NOMAKT', "DATA_UPD" text PATH 'DATA_UPD');
    UPDATE "FIES"."O001_OKSM" o SET "NAME11" = n."NAME11", "NAME12" = n."NAME12", "ALFA2" = n."ALFA2", "ALFA3" = n."ALFA3",
           "NOMDESCR" = n."NOMDESCR", "NOMAKT" = n."NOMAKT",
           "DATA_UPD" = CASE WHEN n."DATA_UPD" ~ '^\d\d\.\d\d\.\d{4}$' THEN to_date(n."DATA_UPD", 'DD.MM.YYYY') ELSE CAST(n."DATA_UPD" AS date) END
      FROM nsi_o001 n WHERE o."KOD" = n."KOD";
    INSERT INTO "FIES"."O001_OKSM" ("OksmID", "KOD", "NAME11", "NAME12", "ALFA2", "ALFA3", "NOMDESCR", "NOMAKT", "DATA_UPD")
        SELECT gen_random_uuid(), n."KOD", n."NAME11", n."NAME12", n."ALFA2", n."ALFA3", n."NOMDESCR", n."NOMAKT",
               CASE WHEN n."DATA_UPD" ~ '^\d\d\.\d\d\.\d{4}$' THEN to_date(n."DATA_UPD", 'DD.MM.YYYY') ELSE CAST(n."DATA_UPD" AS date) END
          FROM nsi_o001 n WHERE NOT EXISTS (SELECT 1 FROM "FIES"."O001_OKSM" o WHERE o."KOD" = n."KOD");
    DROP TABLE nsi_o001;
END
$$ LANGUAGE plpgsql;
