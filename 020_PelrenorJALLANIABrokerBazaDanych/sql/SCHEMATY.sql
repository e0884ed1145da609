-- The repository's database-level part for the local PostgreSQL that stands in for Oracle (see
-- README.md, stubs/Oracle.DataAccess), run by .ci/run as the superuser after the roles exist; safe to
-- run again. PostGIS holds the geometries (Oracle's SDO_GEOMETRY); the buffer (SYS_BUFOR) and data
-- (SYS_DANE) schemas that 020's import, check and extract jobs name belong to PE_EGiB, whose
-- connection (APL_REPOZYTORIUM) reads and writes them, as Oracle grants them to it.
CREATE EXTENSION IF NOT EXISTS postgis;

CREATE SCHEMA IF NOT EXISTS sys_bufor AUTHORIZATION pe_egib;
CREATE SCHEMA IF NOT EXISTS sys_dane AUTHORIZATION pe_egib;

-- Oracle's spatial objects (MDSYS, sql/pakiety/MDSYS.sql) are found unqualified, as through its public
-- synonyms; pg_catalog comes last so that PE_EGiB's own Oracle forms of built-in functions (LENGTH in
-- sql/PE_EGiB.sql) take the place of PostgreSQL's.
CREATE SCHEMA IF NOT EXISTS mdsys;
GRANT USAGE ON SCHEMA mdsys TO PUBLIC;
ALTER ROLE pe_egib IN DATABASE :"DBNAME" SET search_path = "$user", public, mdsys, pg_catalog;
