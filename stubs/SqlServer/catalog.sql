-- Stand-in for SQL Server: the catalog views the project's SQL reads, as SQLite tables (run as
-- SQLite, before a database's seed). Only the columns used, with SQL Server's names and types;
-- a name "sys.x" is read by the stand-in's T-SQL as sys.x (likewise INFORMATION_SCHEMA.x): a seed inserts
-- into sys.objects etc. with explicit column lists; type values unpadded ('U', 'P', 'FN').
-- Dates are text 'yyyy-mm-dd hh:mm:ss'; bit is 0/1.
CREATE TABLE "sys.databases" (name nvarchar(128) COLLATE NOCASE, database_id int);
CREATE TABLE "sys.schemas" (name nvarchar(128) COLLATE NOCASE, schema_id int PRIMARY KEY);
INSERT INTO "sys.schemas" (name, schema_id) VALUES ('dbo', 1), ('guest', 2), ('INFORMATION_SCHEMA', 3), ('sys', 4);
CREATE TABLE "sys.objects" (name nvarchar(128) COLLATE NOCASE, object_id int PRIMARY KEY, schema_id int DEFAULT 1, parent_object_id int DEFAULT 0,
  type char(2) COLLATE NOCASE, type_desc nvarchar(60) COLLATE NOCASE, create_date datetime, modify_date datetime);
CREATE VIEW "sys.tables" AS SELECT * FROM "sys.objects" WHERE type = 'U';
CREATE TABLE "sys.types" (name nvarchar(128) COLLATE NOCASE, system_type_id tinyint, user_type_id int, schema_id int DEFAULT 4, max_length smallint,
  precision tinyint, scale tinyint, is_nullable bit DEFAULT 1);
INSERT INTO "sys.types" (name, system_type_id, user_type_id, max_length, precision, scale) VALUES
  ('image', 34, 34, 16, 0, 0), ('text', 35, 35, 16, 0, 0), ('uniqueidentifier', 36, 36, 16, 0, 0),
  ('date', 40, 40, 3, 10, 0), ('time', 41, 41, 5, 16, 7), ('datetime2', 42, 42, 8, 27, 7), ('datetimeoffset', 43, 43, 10, 34, 7),
  ('tinyint', 48, 48, 1, 3, 0), ('smallint', 52, 52, 2, 5, 0), ('int', 56, 56, 4, 10, 0), ('smalldatetime', 58, 58, 4, 16, 0),
  ('real', 59, 59, 4, 24, 0), ('money', 60, 60, 8, 19, 4), ('datetime', 61, 61, 8, 23, 3), ('float', 62, 62, 8, 53, 0),
  ('sql_variant', 98, 98, 8016, 0, 0), ('ntext', 99, 99, 16, 0, 0), ('bit', 104, 104, 1, 1, 0), ('decimal', 106, 106, 17, 38, 38),
  ('numeric', 108, 108, 17, 38, 38), ('smallmoney', 122, 122, 4, 10, 4), ('bigint', 127, 127, 8, 19, 0),
  ('varbinary', 165, 165, 8000, 0, 0), ('varchar', 167, 167, 8000, 0, 0), ('binary', 173, 173, 8000, 0, 0),
  ('char', 175, 175, 8000, 0, 0), ('timestamp', 189, 189, 8, 0, 0), ('nvarchar', 231, 231, 8000, 0, 0),
  ('nchar', 239, 239, 8000, 0, 0), ('xml', 241, 241, -1, 0, 0), ('sysname', 231, 256, 256, 0, 0);
-- max_length in bytes (-1 for (max)); nvarchar(50) is 100.
CREATE TABLE "sys.columns" (object_id int, name nvarchar(128) COLLATE NOCASE, column_id int, system_type_id tinyint, user_type_id int, max_length smallint,
  precision tinyint DEFAULT 0, scale tinyint DEFAULT 0, is_nullable bit DEFAULT 1, is_identity bit DEFAULT 0,
  default_object_id int DEFAULT 0);
CREATE TABLE "sys.identity_columns" (object_id int, name nvarchar(128) COLLATE NOCASE, column_id int, seed_value int DEFAULT 1, increment_value int DEFAULT 1);
-- type: 0 heap, 1 clustered, 2 nonclustered
CREATE TABLE "sys.indexes" (object_id int, name nvarchar(128) COLLATE NOCASE, index_id int, type tinyint, type_desc nvarchar(60) COLLATE NOCASE,
  is_unique bit DEFAULT 0, is_primary_key bit DEFAULT 0, is_disabled bit DEFAULT 0);
CREATE TABLE "sys.index_columns" (object_id int, index_id int, index_column_id int, column_id int, key_ordinal tinyint);
-- Constraints, defaults and triggers also have their row in sys.objects (type PK/UQ, F, D, TR).
CREATE TABLE "sys.key_constraints" (name nvarchar(128) COLLATE NOCASE, object_id int, schema_id int DEFAULT 1, parent_object_id int, type char(2) COLLATE NOCASE,
  type_desc nvarchar(60) COLLATE NOCASE, unique_index_id int);
CREATE TABLE "sys.foreign_keys" (name nvarchar(128) COLLATE NOCASE, object_id int, schema_id int DEFAULT 1, parent_object_id int, referenced_object_id int,
  key_index_id int, is_disabled bit DEFAULT 0);
CREATE TABLE "sys.foreign_key_columns" (constraint_object_id int, constraint_column_id int, parent_object_id int, parent_column_id int, referenced_object_id int,
  referenced_column_id int);
CREATE TABLE "sys.default_constraints" (name nvarchar(128) COLLATE NOCASE, object_id int, schema_id int DEFAULT 1, parent_object_id int, parent_column_id int,
  definition nvarchar(4000) COLLATE NOCASE);
-- definition: the whole CREATE text
CREATE TABLE "sys.sql_modules" (object_id int, definition nvarchar(4000) COLLATE NOCASE);
-- referenced_id NULL when unresolved
CREATE TABLE "sys.sql_expression_dependencies" (referencing_id int, referenced_schema_name nvarchar(128) COLLATE NOCASE, referenced_entity_name nvarchar(128) COLLATE NOCASE,
  referenced_id int);
CREATE TABLE "sys.triggers" (name nvarchar(128) COLLATE NOCASE, object_id int, parent_id int, type char(2) COLLATE NOCASE DEFAULT 'TR', create_date datetime,
  modify_date datetime, is_disabled bit DEFAULT 0, is_instead_of_trigger bit DEFAULT 0);
-- type: 1 INSERT, 2 UPDATE, 3 DELETE
CREATE TABLE "sys.trigger_events" (object_id int, type int, type_desc nvarchar(60) COLLATE NOCASE, is_first bit DEFAULT 0, is_last bit DEFAULT 0);
-- parameter_id 0 is a function's return value (name ''); the generated columns serve INFORMATION_SCHEMA.PARAMETERS
CREATE TABLE "sys.parameters" (object_id int, name nvarchar(128) COLLATE NOCASE, parameter_id int, system_type_id tinyint, user_type_id int, max_length smallint,
  precision tinyint DEFAULT 0, scale tinyint DEFAULT 0, is_output bit DEFAULT 0, has_default_value bit DEFAULT 0, is_nullable bit DEFAULT 1,
  is_mode nvarchar(10) GENERATED ALWAYS AS (CASE WHEN parameter_id = 0 THEN 'OUT' WHEN is_output = 1 THEN 'INOUT' ELSE 'IN' END),
  is_result nvarchar(10) GENERATED ALWAYS AS (CASE WHEN parameter_id = 0 THEN 'YES' ELSE 'NO' END),
  is_char_length int GENERATED ALWAYS AS (CASE WHEN system_type_id IN (99, 231, 239) THEN CASE WHEN max_length = -1 THEN -1 ELSE max_length / 2 END
    WHEN system_type_id IN (34, 35, 165, 167, 173, 175) THEN max_length END),
  is_numeric_precision tinyint GENERATED ALWAYS AS (CASE WHEN system_type_id IN (48, 52, 56, 59, 60, 62, 106, 108, 122, 127) THEN precision END),
  is_numeric_scale int GENERATED ALWAYS AS (CASE WHEN system_type_id IN (48, 52, 56, 60, 106, 108, 122, 127) THEN scale END),
  is_datetime_precision smallint GENERATED ALWAYS AS (CASE WHEN system_type_id IN (40, 41, 42, 43, 58, 61) THEN scale END),
  is_null smallint GENERATED ALWAYS AS (NULL));
CREATE VIEW "INFORMATION_SCHEMA.PARAMETERS" AS SELECT s.name AS SPECIFIC_SCHEMA, o.name AS SPECIFIC_NAME, p.parameter_id AS ORDINAL_POSITION,
  p.is_mode AS PARAMETER_MODE, p.is_result AS IS_RESULT, 'NO' AS AS_LOCATOR, p.name AS PARAMETER_NAME, t.name AS DATA_TYPE,
  p.is_char_length AS CHARACTER_MAXIMUM_LENGTH, p.is_numeric_precision AS NUMERIC_PRECISION, p.is_numeric_scale AS NUMERIC_SCALE,
  p.is_datetime_precision AS DATETIME_PRECISION, p.is_null AS INTERVAL_TYPE, p.is_null AS INTERVAL_PRECISION
  FROM "sys.parameters" p JOIN "sys.objects" o ON o.object_id = p.object_id JOIN "sys.schemas" s ON s.schema_id = o.schema_id
  JOIN "sys.types" t ON t.user_type_id = p.user_type_id;
-- class: 0 database, 1 object or column (minor_id column_id), 2 parameter (minor_id parameter_id), 3 schema; value is sql_variant in SQL Server, text here
CREATE TABLE "sys.extended_properties" (class tinyint, class_desc nvarchar(60) COLLATE NOCASE, major_id int, minor_id int, name nvarchar(128) COLLATE NOCASE,
  value nvarchar(3750));
CREATE TABLE "sys.partitions" (partition_id bigint, object_id int, index_id int, hobt_id bigint, rows bigint);
-- container_id is the partition's partition_id (hobt_id); type 1 IN_ROW_DATA
CREATE TABLE "sys.allocation_units" (allocation_unit_id bigint, type tinyint DEFAULT 1, container_id bigint, total_pages bigint, used_pages bigint, data_pages bigint);
CREATE TABLE "sys.dm_db_partition_stats" (partition_id bigint, object_id int, index_id int, in_row_data_page_count bigint DEFAULT 0,
  in_row_used_page_count bigint DEFAULT 0, in_row_reserved_page_count bigint DEFAULT 0, lob_used_page_count bigint DEFAULT 0,
  row_overflow_used_page_count bigint DEFAULT 0, used_page_count bigint DEFAULT 0, reserved_page_count bigint DEFAULT 0,
  row_count bigint DEFAULT 0);
CREATE TABLE "sys.internal_tables" (name nvarchar(128) COLLATE NOCASE, object_id int, schema_id int DEFAULT 4, parent_object_id int, internal_type tinyint,
  parent_id int);
-- a function in SQL Server: its arguments are ignored, database_id is set to the database's id at start
CREATE TABLE "sys.dm_db_index_physical_stats" (database_id smallint, object_id int, index_id int, index_type_desc nvarchar(60) COLLATE NOCASE,
  avg_fragmentation_in_percent float, fragment_count bigint, page_count bigint);
