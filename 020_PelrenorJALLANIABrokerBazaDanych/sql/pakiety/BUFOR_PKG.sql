-- Stand-in for the repository's BUFOR_PKG, SYS_BUFOR's package (database code, not in the repository;
-- see README.md): USUNWSZYSTKIEDANE empties the buffer, every table of SYS_BUFOR. Run by .ci/run as the
-- superuser; safe to run again.
CREATE SCHEMA IF NOT EXISTS bufor_pkg;
GRANT USAGE ON SCHEMA bufor_pkg TO PUBLIC;

CREATE OR REPLACE PROCEDURE bufor_pkg.usunwszystkiedane() LANGUAGE plpgsql AS $$
DECLARE
    tabela name;
BEGIN
    FOR tabela IN SELECT tablename FROM pg_tables WHERE schemaname = 'sys_bufor' LOOP
        EXECUTE format('DELETE FROM sys_bufor.%I', tabela);
    END LOOP;
END
$$;
