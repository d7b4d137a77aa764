-- Points each book of the EHR dependency table (EHR.EHR_REF_BOOK) at the newest loaded version
-- of the book: the version (EHR.EHR_RUS_REF_BOOKS) whose entries are in the book's data object
-- (its Entities row of VCLib.ENTITIES is named RefCode); a book with no loaded version points nowhere.
CREATE OR REPLACE FUNCTION sp_EhrRefUpdate() RETURNS void AS $$
BEGIN
    UPDATE "EHR"."EHR_REF_BOOK" b SET "Process" =
        (SELECT v."EhrRusRefBooksID" FROM "EHR"."EHR_RUS_REF_BOOKS" v
           JOIN "VCLib"."ENTITIES" e ON e."EntityID" = v."Entities"
          WHERE e."Name" = b."RefCode" ORDER BY v."UpdateDate" DESC NULLS LAST LIMIT 1);
END
$$ LANGUAGE plpgsql;
