-- The schema version the server reports with its own version ("GetServerVersion": "major.version").
CREATE TABLE IF NOT EXISTS t_version ("version" varchar(20) NOT NULL);
INSERT INTO t_version ("version") SELECT '1' WHERE NOT EXISTS (SELECT 1 FROM t_version);
