-- The single record of the program settings (FIES.PROGRAM_SETTINGS), read by
-- App.Settings.ProgramSettingsHolder.CurrentSettings, with the record's own defaults
-- (ProgramSettingsEntity.InitializeDefaults); written once, when the table has no record.
INSERT INTO "FIES"."PROGRAM_SETTINGS" ("ProgramSettingsID", "ProtocolValueSource")
SELECT gen_random_uuid(), 0 WHERE NOT EXISTS (SELECT 1 FROM "FIES"."PROGRAM_SETTINGS");
