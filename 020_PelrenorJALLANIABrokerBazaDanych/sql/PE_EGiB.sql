-- Repository schema (PE_EGiB) in its plainest working form for the local PostgreSQL that stands in
-- for Oracle (see README.md, stubs/Oracle.DataAccess): what 020's repository jobs (Schematy.APL_Repozytorium,
-- Systemowe.SYS_DS01, Systemowe.SYS_KONTROLE) read and write through the APL_REPOZYTORIUM connection.
-- Oracle NUMBER is numeric, VARCHAR2 varchar, DATE timestamp(0), CLOB text, SDO_GEOMETRY PostGIS's
-- geometry. Run by .ci/run as PE_EGiB after sql/SCHEMATY.sql (PostGIS, the SYS_BUFOR and SYS_DANE
-- schemas) and sql/PE_EGiB_BROKER.sql (SUBSKRYPCJA_PESEL); safe to run again.

-- Oracle's one-row table, read by "SELECT seq.NEXTVAL ... FROM DUAL" and "SELECT LOCK_PKG.REQUEST(...) FROM DUAL".
CREATE OR REPLACE VIEW DUAL AS SELECT 'X'::varchar(1) AS DUMMY;

-- Oracle's one-argument TO_NUMBER and its LENGTH, for which an empty text is NULL, as Oracle keeps ''
-- (the PESEL check "LENGTH(TRIM(TRANSLATE(PESEL, '0123456789', ' '))) IS NULL" holds for digits only).
-- The role's search_path puts pg_catalog after this schema (sql/SCHEMATY.sql).
CREATE OR REPLACE FUNCTION TO_NUMBER(text) RETURNS numeric LANGUAGE sql IMMUTABLE AS 'SELECT NULLIF($1, '''')::numeric';
CREATE OR REPLACE FUNCTION LENGTH(text) RETURNS integer LANGUAGE sql IMMUTABLE AS 'SELECT NULLIF(pg_catalog.length($1), 0)';

-- Oracle's dictionary views as the import reads them: the columns and views of the tables the user may
-- use, names in upper case, Oracle's type names.
CREATE OR REPLACE VIEW ALL_TAB_COLUMNS AS
SELECT upper(table_schema)::varchar AS OWNER, upper(table_name)::varchar AS TABLE_NAME,
       upper(column_name)::varchar AS COLUMN_NAME,
       (CASE udt_name WHEN 'geometry' THEN 'SDO_GEOMETRY' WHEN 'text' THEN 'CLOB' WHEN 'varchar' THEN 'VARCHAR2'
                      WHEN 'numeric' THEN 'NUMBER' WHEN 'timestamp' THEN 'DATE' ELSE upper(udt_name) END)::varchar AS DATA_TYPE
  FROM information_schema.columns;

CREATE OR REPLACE VIEW ALL_VIEWS AS
SELECT upper(table_schema)::varchar AS OWNER, upper(table_name)::varchar AS VIEW_NAME
  FROM information_schema.views;

-- The broker's PESEL subscription, which the import marks (a synonym of PE_EGiB_BROKER's table).
CREATE OR REPLACE VIEW SUBSKRYPCJA_PESEL AS SELECT * FROM pe_egib_broker.SUBSKRYPCJA_PESEL;

-- Verification register (SYS_DS01): templates, their categories, groups and kinds of verification,
-- the verifications of an import session, the object classes checked and the objects found.
CREATE SEQUENCE IF NOT EXISTS ZAS_SZABLON_WERYFIKACJI_SEQ;
CREATE SEQUENCE IF NOT EXISTS ZAS_KATEGORIA_WERYFIKACJI_SEQ;
CREATE SEQUENCE IF NOT EXISTS ZAS_GRUPA_WERYFIKACJI_SEQ;
CREATE SEQUENCE IF NOT EXISTS ZAS_RODZAJ_WERYFIKACJI_SEQ;
CREATE SEQUENCE IF NOT EXISTS ZAS_WERYFIKACJE_IMPORTU_SEQ;
CREATE SEQUENCE IF NOT EXISTS ZAS_KLASY_WERYF_IMPORTU_SEQ;
CREATE SEQUENCE IF NOT EXISTS ZAS_SZCZEGOLY_WERYFIKACJI_SEQ;

CREATE TABLE IF NOT EXISTS ZAS_SZABLON_WERYFIKACJI (
    ID     numeric PRIMARY KEY,
    NAZWA  varchar(500) NOT NULL,
    WERSJA varchar(50) NOT NULL,
    UNIQUE (NAZWA, WERSJA)
);

CREATE TABLE IF NOT EXISTS ZAS_KATEGORIA_WERYFIKACJI (
    ID         numeric PRIMARY KEY,
    KOD        varchar(100) NOT NULL,
    SZABLON_ID numeric NOT NULL REFERENCES ZAS_SZABLON_WERYFIKACJI (ID),
    NAZWA      varchar(500) NOT NULL,
    UNIQUE (KOD, SZABLON_ID)
);

CREATE TABLE IF NOT EXISTS ZAS_GRUPA_WERYFIKACJI (
    ID         numeric PRIMARY KEY,
    KOD        varchar(100) NOT NULL,
    SZABLON_ID numeric NOT NULL REFERENCES ZAS_SZABLON_WERYFIKACJI (ID),
    NAZWA      varchar(500) NOT NULL,
    UNIQUE (KOD, SZABLON_ID)
);

CREATE TABLE IF NOT EXISTS ZAS_RODZAJ_WERYFIKACJI (
    ID                       numeric PRIMARY KEY,
    KOD                      varchar(100) NOT NULL,
    KATEGORIA_WERYFIKACJI_ID numeric NOT NULL REFERENCES ZAS_KATEGORIA_WERYFIKACJI (ID),
    GRUPA_WERYFIKACJI_ID     numeric REFERENCES ZAS_GRUPA_WERYFIKACJI (ID),
    NAZWA                    varchar(500) NOT NULL,
    UNIQUE (KOD, KATEGORIA_WERYFIKACJI_ID)
);

-- STATUS_WERYFIKACJI_KOD and WYNIK_WERYFIKACJI_KOD hold WeryfikacjaImportu.Status / .Wynik member names.
CREATE TABLE IF NOT EXISTS ZAS_WERYFIKACJE_IMPORTU (
    ID                     numeric PRIMARY KEY,
    IDSESJI                varchar(100) NOT NULL,
    DATA_WYKONANIA_WER     timestamp(0) NOT NULL,
    RODZAJ_WERYFIKACJI_ID  numeric NOT NULL REFERENCES ZAS_RODZAJ_WERYFIKACJI (ID),
    STATUS_WERYFIKACJI_KOD varchar(100) NOT NULL,
    WYNIK_WERYFIKACJI_KOD  varchar(100) NOT NULL
);

-- Dictionary of the object classes (the repository's class tables), read by name only.
CREATE TABLE IF NOT EXISTS ZAS_SL_KLASA_OBIEKTU (
    ID    numeric PRIMARY KEY,
    NAZWA varchar(100) NOT NULL UNIQUE
);
INSERT INTO ZAS_SL_KLASA_OBIEKTU (ID, NAZWA)
SELECT ROW_NUMBER() OVER (), NAZWA
  FROM unnest(ARRAY['EGB_JEDEWID', 'EGB_OBREB', 'EGB_ARKUSZ', 'EGB_DZIALKA', 'EGB_KLASOUZYTEK', 'EGB_KONTURUZYTGRUNT',
                    'EGB_KONTURKLAS', 'EGB_PKTGRANICZNY', 'EGB_OBREB_PKTGROBREBU', 'EGB_JEDEWID_PKTGRJEDEWID', 'EGB_ZMIANA',
                    'EGB_ZMIANA_DOK', 'EGB_ZMIANA_OT', 'BT_DOKUMENT', 'EGB_OPERATTECHNICZNY', 'EGB_OSOBAFIZYCZNA', 'EGB_LOKAL',
                    'EGB_LOKAL_NUMERKW', 'EGB_LOKAL_NUMEREKW']) AS NAZWA
ON CONFLICT DO NOTHING;

CREATE TABLE IF NOT EXISTS ZAS_KLASY_WERYF_IMPORTU (
    ID                     numeric PRIMARY KEY,
    WERYFIKACJE_IMPORTU_ID numeric NOT NULL REFERENCES ZAS_WERYFIKACJE_IMPORTU (ID),
    KLASA_OBIEKTU_ID       numeric NOT NULL REFERENCES ZAS_SL_KLASA_OBIEKTU (ID),
    IDSESJI                varchar(100)
);

-- The batch insert (INSERT ALL) leaves ID to the database.
CREATE TABLE IF NOT EXISTS ZAS_SZCZEGOLY_WERYFIKACJI (
    ID                     numeric PRIMARY KEY DEFAULT nextval('ZAS_SZCZEGOLY_WERYFIKACJI_SEQ'),
    PRZESTRZENNAZW         varchar(200),
    LOKALNYID              varchar(200),
    STARTWERSJAOBIEKT      timestamp(0),
    DODATKOWE_INFO         varchar(4000),
    KLASA_WERYF_IMPORTU_ID numeric NOT NULL REFERENCES ZAS_KLASY_WERYF_IMPORTU (ID),
    IDSESJI                varchar(100)
);

-- Control register (SYS_KONTROLE): a control run with its counters, its results, the units and
-- precincts it covered, and the runs that failed before a result was stored.
CREATE SEQUENCE IF NOT EXISTS KON_KONTROLA_SEQ;
CREATE SEQUENCE IF NOT EXISTS KON_WYNIKI_KONTROLI_SEQ;
CREATE SEQUENCE IF NOT EXISTS KON_KONTROLA_JEDN_EWID_SEQ;
CREATE SEQUENCE IF NOT EXISTS KON_KONTROLA_OBREBY_SEQ;
CREATE SEQUENCE IF NOT EXISTS KON_NIEPOWODZENIA_KONTROLI_SEQ;

CREATE TABLE IF NOT EXISTS KON_KONTROLA (
    ID                             numeric PRIMARY KEY,
    TYP_PLIKU_KOD                  varchar(100),
    NAZWA_PLIKU                    varchar(1000),
    NAZWA_SZABLONU_KONTROLI        varchar(1000),
    SUMA_KONTROLNA                 varchar(200),
    DATA_WYKONANIA                 timestamp(0),
    KOD_SYSTEMU                    varchar(100),
    TOZSAMOSC_G2                   varchar(500),
    STATUS_KONTROLI_KOD            varchar(100),
    LICZBA_KONTRL_OGOLEM           numeric,
    LICZBA_KONTRL_PRZERWANYCH      numeric,
    LICZBA_KONTRL_NIE_PRZEPROWADZ  numeric,
    LICZBA_KONTRL_PRZEPROWADZONYCH numeric,
    LICZBA_KONTRL_PRZEPROW_POZYTYW numeric,
    LICZBA_KONTRL_PRZEPROW_BLAD    numeric,
    LICZBA_KONTRL_PRZEPROW_BLAD_KR numeric,
    LICZBA_KONTRL_PRZEPROW_OSTRZEZ numeric
);

CREATE TABLE IF NOT EXISTS KON_WYNIKI_KONTROLI (
    ID                  numeric PRIMARY KEY,
    KONTROLA_ID         numeric NOT NULL REFERENCES KON_KONTROLA (ID),
    KOD_KONTROLI        varchar(100),
    NAZWA_KONTROLI      varchar(1000),
    STATUS_KONTROLI_KOD varchar(100),
    WYNIK_KONTROLI_KOD  varchar(100),
    LICZBA_OBIEKTOW     numeric
);

CREATE TABLE IF NOT EXISTS KON_KONTROLA_JEDN_EWID (
    ID                numeric PRIMARY KEY,
    KONTROLA_ID       numeric NOT NULL REFERENCES KON_KONTROLA (ID),
    ID_JEDNOSTKI_EWID varchar(100)
);

CREATE TABLE IF NOT EXISTS KON_KONTROLA_OBREBY (
    ID          numeric PRIMARY KEY,
    KONTROLA_ID numeric NOT NULL REFERENCES KON_KONTROLA (ID),
    ID_OBREBU   varchar(100)
);

CREATE TABLE IF NOT EXISTS KON_NIEPOWODZENIA_KONTROLI (
    ID              numeric PRIMARY KEY,
    DATA_UTWORZENIA timestamp(0),
    KOD_SYSTEMU     varchar(100),
    TOZSAMOSC_G2    varchar(500),
    OPIS            varchar(4000)
);

-- The EGiB classes, one consistent column set in the buffer (SYS_BUFOR, filled by an import session)
-- and the data schema (SYS_DANE, the repository the import copies into): the object's identity and
-- version (IDOBIEKTU + WERSJAID, IIP: PRZESTRZENNAZW, LOKALNYID), its life cycle (START/KONIEC OBIEKT and
-- WERSJAOBIEKT), the session that wrote it (IDSESJI), the county (POW_KOD_TERYT) and its system, the
-- legal basis of the version and of the removal (PPRAW*); then the class's own attributes, for a spatial
-- class first its geometry in the county's coordinate system and in EPSG:2180 (GEOMETRIA, GEOMETRIA_2180).
-- Link tables name the object they belong to as <class>_IDOBIEKTU and carry its START(WERSJA)OBIEKT. ID is
-- left to the database.
DO $$
DECLARE
    schemat text;
    klasa record;
BEGIN
    FOREACH schemat IN ARRAY ARRAY['sys_bufor', 'sys_dane'] LOOP
        EXECUTE format('CREATE SEQUENCE IF NOT EXISTS %I.ID_SEQ', schemat);
        FOR klasa IN SELECT * FROM (VALUES
            ('EGB_JEDEWID', true, 'IDJEDNOSTKIEWID varchar(50), NAZWAWLASNA varchar(200)'),
            ('EGB_OBREB', true, 'IDOBREBU varchar(50), NAZWAWLASNA varchar(200), LOKALIZACJAOBREBU_IDOBIEKTU varchar(200)'),
            ('EGB_ARKUSZ', true, 'IDARKUSZA varchar(50)'),
            ('EGB_DZIALKA', true, 'IDDZIALKI varchar(50), NUMERKW varchar(50), POWIERZCHNIAEWIDENCYJNA numeric, '
                                  'WAZNOSCOD timestamp(0), WAZNOSCDO timestamp(0), GEOREFERENCJA geometry, '
                                  'LOKALIZACJADZIALKI_IDOBIEKTU varchar(200)'),
            ('EGB_KLASOUZYTEK', false, 'OFU varchar(10), OZU varchar(10), OZK varchar(10), POWEWIDKLASOUZYTKU numeric'),
            ('EGB_KONTURUZYTGRUNT', true, 'IDUZYTKU varchar(50), OFU varchar(10)'),
            ('EGB_KONTURKLAS', true, 'IDKONTURU varchar(50), OZU varchar(10), OZK varchar(10)'),
            ('EGB_PKTGRANICZNY', true, 'IDPUNKTU varchar(50)'),
            ('EGB_OBREB_PKTGROBREBU', false, 'EGB_OBREB_IDOBIEKTU varchar(200), PUNKTGRANICYOBREBU_IDOBIEKTU varchar(200)'),
            ('EGB_JEDEWID_PKTGRJEDEWID', false, 'EGB_JEDEWID_IDOBIEKTU varchar(200), PKTGRJE_IDOBIEKTU varchar(200)'),
            ('EGB_ZMIANA', false, 'NRZMIANY varchar(50), DATAAKCEPTACJIZMIANY timestamp(0)'),
            ('EGB_ZMIANA_DOK', false, 'EGB_ZMIANA_IDOBIEKTU varchar(200), DOK_IDOBIEKTU varchar(200)'),
            ('EGB_ZMIANA_OT', false, 'EGB_ZMIANA_IDOBIEKTU varchar(200), OT_IDOBIEKTU varchar(200)'),
            ('BT_DOKUMENT', false, 'DATADOK timestamp(0), DATADOK_NIL varchar(50), RODZAJDOK varchar(50), TYTUL varchar(500), '
                                   'SYGNATURADOK varchar(100)'),
            ('EGB_OPERATTECHNICZNY', false, 'IDOPERATUWGPZGIK varchar(100), IDOPERATUWGPZGIK_NIL varchar(50), '
                                            'DATAPRZYJECIADOPZGIK timestamp(0), DATAPRZYJECIADOPZGIK_NIL varchar(50)'),
            ('EGB_OSOBAFIZYCZNA', false, 'PESEL varchar(11), PIERWSZEIMIE varchar(100), NAZWISKO varchar(200)'),
            ('EGB_LOKAL', false, 'IDLOKALU varchar(100)'),
            ('EGB_LOKAL_NUMERKW', false, 'EGB_LOKAL_IDOBIEKTU varchar(200), NUMERKW varchar(50)'),
            ('EGB_LOKAL_NUMEREKW', false, 'EGB_LOKAL_IDOBIEKTU varchar(200), NUMEREKW varchar(50)')) AS k (nazwa, przestrzenna, kolumny)
        LOOP
            EXECUTE format('CREATE TABLE IF NOT EXISTS %I.%I (
                ID numeric PRIMARY KEY DEFAULT nextval(%L), IDSESJI varchar(100), IDOBIEKTU varchar(200), WERSJAID timestamp(0),
                PRZESTRZENNAZW varchar(200), LOKALNYID varchar(200), IDENTIFIER varchar(200),
                STARTOBIEKT timestamp(0), KONIECOBIEKT timestamp(0), STARTWERSJAOBIEKT timestamp(0), KONIECWERSJAOBIEKT timestamp(0),
                POW_KOD_TERYT varchar(4), SYSTEM_ID varchar(100),
                PPRAWUTWWEROBIEKTU_IDOBIEKTU varchar(200), PPRAWUSOBIEKTU_REF varchar(200), PPRAWUSOBIEKTU_IDOBIEKTU varchar(200), %s%s)',
                schemat, lower(klasa.nazwa), schemat || '.id_seq',
                CASE WHEN klasa.przestrzenna THEN 'GEOMETRIA geometry, GEOMETRIA_2180 geometry, ' ELSE '' END, klasa.kolumny);
        END LOOP;
    END LOOP;
END
$$;

-- Helper data of the consistency analysis (recomputed by Dane_pomocnicze_pkg, read by
-- DostawcaWynikowAnalizSpojnosci): counties whose units are consistent, overlapping units within a
-- county and with a neighbouring county, overlapping precincts, units whose precincts are not
-- consistent, and groups (NUMER_BLEDU) of boundary points that lie too close, differ in attributes or in
-- coordinates.
CREATE TABLE IF NOT EXISTS sys_dane.POM_JEDN_EWID_W_POW_SPOJNOSC (POW_KOD_TERYT varchar(4));
CREATE TABLE IF NOT EXISTS sys_dane.POM_JEDN_EWID_SASIED_NACHODZ (
    JEDN_EWID1_IIP_PRZESTRZEN varchar(200), JEDN_EWID1_IIP_ID varchar(200), JEDN_EWID1_IIP_WERSJA timestamp(0), JEDN_EWID1_KOD varchar(50),
    JEDN_EWID2_IIP_PRZESTRZEN varchar(200), JEDN_EWID2_IIP_ID varchar(200), JEDN_EWID2_IIP_WERSJA timestamp(0), JEDN_EWID2_KOD varchar(50));
CREATE TABLE IF NOT EXISTS sys_dane.POM_JEDN_EWID_W_POW_NACHODZEN (LIKE sys_dane.POM_JEDN_EWID_SASIED_NACHODZ);
CREATE TABLE IF NOT EXISTS sys_dane.POM_OBREBY_NACHODZENIE (
    OBREB1_IIP_PRZESTRZEN varchar(200), OBREB1_IIP_ID varchar(200), OBREB1_IIP_WERSJA timestamp(0), OBREB1_IDENTYFIKATOR varchar(50),
    OBREB2_IIP_PRZESTRZEN varchar(200), OBREB2_IIP_ID varchar(200), OBREB2_IIP_WERSJA timestamp(0), OBREB2_IDENTYFIKATOR varchar(50));
CREATE TABLE IF NOT EXISTS sys_dane.POM_OBREBY_SPOJNOSC (
    JEDN_EWID_IIP_PRZESTRZEN varchar(200), JEDN_EWID_IIP_ID varchar(200), JEDN_EWID_IIP_WERSJA timestamp(0), JEDN_EWID_KOD varchar(50),
    JEDN_EWID_IDOBIEKTU varchar(200));
CREATE TABLE IF NOT EXISTS sys_dane.POM_PUNKTY_GR_BLISKIE (NUMER_BLEDU numeric, IDOBIEKTU varchar(200));
CREATE TABLE IF NOT EXISTS sys_dane.POM_PUNKTY_GR_INNE_ATR (LIKE sys_dane.POM_PUNKTY_GR_BLISKIE);
CREATE TABLE IF NOT EXISTS sys_dane.POM_PUNKTY_GR_INNE_WSP (LIKE sys_dane.POM_PUNKTY_GR_BLISKIE);

-- Countries, with the buffer an object in EPSG:2180 must lie in (KontrolaPolozeniaWGranicachKraju).
-- Poland's stands as the rectangle of its extent on land (longitude 14.12-24.15, latitude 49.00-54.84),
-- the plainest shape that tells a county's objects from misplaced ones.
CREATE TABLE IF NOT EXISTS sys_dane.KRAJE (
    KOD             varchar(2) PRIMARY KEY,
    NAZWA           varchar(100) NOT NULL,
    GEOMETRIA_BUFOR geometry NOT NULL
);
INSERT INTO sys_dane.KRAJE (KOD, NAZWA, GEOMETRIA_BUFOR)
VALUES ('PL', 'Polska', ST_Transform(ST_Segmentize(ST_MakeEnvelope(14.12, 49.00, 24.15, 54.84, 4326), 0.1), 2180))
ON CONFLICT DO NOTHING;

-- Register of the loads into the data schema, one row per import session (written by ZASILENIE_PKG).
CREATE TABLE IF NOT EXISTS sys_dane.ZASILENIA (
    IDSESJI          varchar(100) PRIMARY KEY,
    DATA_ZAKONCZENIA timestamp(0) NOT NULL
);
