-- Stand-in for the repository's ARCHIWUM_PKG, the archivist schema's package (database code, not in the
-- repository; see README.md). Archiwizuj_Jedno_Zasilenie(session, 1, 0) is the first step of withdrawing
-- a load (OperacjeNaBazieDanychEtapImportuDoRepozytorium.WycofajDaneZasielnia); nothing in the
-- repository says what it keeps in the archive or how the load's versions are restored, so this is the
-- plainest version that lets its caller run: it takes the call and changes nothing. Run by .ci/run as
-- the superuser; safe to run again.
CREATE SCHEMA IF NOT EXISTS archiwum_pkg;
GRANT USAGE ON SCHEMA archiwum_pkg TO PUBLIC;

CREATE OR REPLACE PROCEDURE archiwum_pkg.archiwizuj_jedno_zasilenie(id_sesji varchar, parametr2 numeric, parametr3 numeric) LANGUAGE plpgsql AS $$
BEGIN
    NULL;
END
$$;
