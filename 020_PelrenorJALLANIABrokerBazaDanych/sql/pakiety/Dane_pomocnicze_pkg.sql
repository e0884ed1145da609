-- Stand-in for the repository's Dane_pomocnicze_pkg, the data schema's helper-data package (database
-- code, not in the repository; see README.md). Aktualizuj(session, 1, 0) recomputes the helper data after
-- a load and odnowDlaPowiatu(TERYT, 0/1) redoes a county's after a withdrawal; the helper data are the
-- POM_* tables of the consistency analysis (DostawcaWynikowAnalizSpojnosci reads them), but nothing in
-- the repository says how they are computed, so this is the plainest version that lets the callers run:
-- it takes the calls and leaves the POM_* tables as they are. Run by .ci/run as the superuser; safe to
-- run again.
CREATE SCHEMA IF NOT EXISTS dane_pomocnicze_pkg;
GRANT USAGE ON SCHEMA dane_pomocnicze_pkg TO PUBLIC;

CREATE OR REPLACE PROCEDURE dane_pomocnicze_pkg.aktualizuj(id_sesji varchar, parametr2 numeric, parametr3 numeric) LANGUAGE plpgsql AS $$
BEGIN
    NULL;
END
$$;

CREATE OR REPLACE PROCEDURE dane_pomocnicze_pkg.odnowdlapowiatu(kod_teryt varchar, zatwierdzone_dane numeric) LANGUAGE plpgsql AS $$
BEGIN
    NULL;
END
$$;
