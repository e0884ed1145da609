-- Stand-in for the broker schema's function DAJ_PRZESTRZEN_NAZW_SYSTEMU (database code, not in the
-- repository; see README.md): the IIP namespace (PRZESTRZEN_NAZW) of a county's EGiB system, whose
-- KOD_SYSTEMU is the county's TERYT code; NULL when there is none. Run by .ci/run as the superuser after
-- sql/PE_EGiB_BROKER.sql; safe to run again.
CREATE OR REPLACE FUNCTION pe_egib_broker.daj_przestrzen_nazw_systemu(kod_teryt varchar) RETURNS varchar LANGUAGE sql STABLE AS $$
    SELECT PRZESTRZEN_NAZW FROM pe_egib_broker.SYSTEMY WHERE TYP_ID = 2 AND KOD_SYSTEMU = kod_teryt
$$;
