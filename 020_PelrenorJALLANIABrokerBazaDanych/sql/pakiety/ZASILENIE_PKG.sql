-- Stand-in for the repository's ZASILENIE_PKG, SYS_DANE's load package (database code, not in the
-- repository; see README.md): ZakonczZasilenie ends an import session's load into the data schema,
-- recording it in SYS_DANE's register of loads (ZASILENIA); USUNWSZYSTKIEDANE empties the repository,
-- every table of SYS_DANE but the countries (KRAJE). Run by .ci/run as the superuser; safe to run again.
CREATE SCHEMA IF NOT EXISTS zasilenie_pkg;
GRANT USAGE ON SCHEMA zasilenie_pkg TO PUBLIC;

CREATE OR REPLACE PROCEDURE zasilenie_pkg.zakonczzasilenie(id_sesji varchar) LANGUAGE plpgsql AS $$
BEGIN
    INSERT INTO sys_dane.zasilenia (idsesji, data_zakonczenia) VALUES (id_sesji, LOCALTIMESTAMP(0))
    ON CONFLICT (idsesji) DO UPDATE SET data_zakonczenia = EXCLUDED.data_zakonczenia;
END
$$;

CREATE OR REPLACE PROCEDURE zasilenie_pkg.usunwszystkiedane() LANGUAGE plpgsql AS $$
DECLARE
    tabela name;
BEGIN
    FOR tabela IN SELECT tablename FROM pg_tables WHERE schemaname = 'sys_dane' AND tablename <> 'kraje' LOOP
        EXECUTE format('DELETE FROM sys_dane.%I', tabela);
    END LOOP;
END
$$;
