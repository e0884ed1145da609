-- Broker schema (PE_EGiB_BROKER) in its plainest working form for the local PostgreSQL that stands in
-- for Oracle (see README.md, stubs/Oracle.DataAccess): the tables, sequences and DUAL that 020's
-- notification, order, system and parameter jobs (Schematy.Systemowe.SYS_DS03, ObiektyPomocnicze)
-- and 026's ParametrSystemowy use, and the PESEL subscription of the broker's PESEL batches
-- (Schematy.APL_Broker), which the repository's import marks through its synonym in PE_EGiB. Oracle
-- NUMBER is numeric, VARCHAR2 varchar, DATE timestamp(0), CLOB text. Run by
-- .ci/run as the schema's owner; safe to run again.

-- Oracle's one-row table, read by "SELECT seq.NEXTVAL ... FROM DUAL".
CREATE OR REPLACE VIEW DUAL AS SELECT 'X'::varchar(1) AS DUMMY;

CREATE SEQUENCE IF NOT EXISTS ZAWIADOMIENIA_SEQ;
CREATE SEQUENCE IF NOT EXISTS ZAWIADOMIENIA_STATUSY_SEQ;
CREATE SEQUENCE IF NOT EXISTS ZAWIADOMIENIA_WYKONAWCY_SEQ;
CREATE SEQUENCE IF NOT EXISTS ZLECENIA_SEQ;
CREATE SEQUENCE IF NOT EXISTS ZLECENIA_STATUSY_SEQ;
CREATE SEQUENCE IF NOT EXISTS ZLECENIA_WYKONAWCY_SEQ;
CREATE SEQUENCE IF NOT EXISTS RAPORTY_NIEZGODNOSCI_SEQ;
CREATE SEQUENCE IF NOT EXISTS SUBSKRYPCJA_PESEL_SEQ;

-- Registered systems; TYP_ID is 024's ETypSystemu value.
CREATE TABLE IF NOT EXISTS SYSTEMY (
    ID                       numeric PRIMARY KEY,
    KOD_SYSTEMU              varchar(100) NOT NULL UNIQUE,
    NAZWA                    varchar(500) NOT NULL,
    TYP_ID                   numeric NOT NULL,
    TOZSAMOSC_G2             varchar(500),
    EPUAP_ID                 varchar(500),
    NAZWA_LOKALIZACJI        varchar(500),
    KOD_TERYT_POWIATU        varchar(10),
    KOD_UKLADU_WSPOLRZEDNYCH numeric,
    PRZESTRZEN_NAZW          varchar(500)
);

CREATE TABLE IF NOT EXISTS SYSTEMY_CERTYFIKATY (
    ID               numeric PRIMARY KEY,
    SYSTEM_ID        numeric NOT NULL REFERENCES SYSTEMY (ID),
    TYP              varchar(50),
    DANE_KLUCZA      text,
    DATA_OD          timestamp(0),
    DATA_DO          timestamp(0),
    WYSTAWIONY_DLA   varchar(1000),
    WYSTAWIONY_PRZEZ varchar(1000)
);

CREATE TABLE IF NOT EXISTS SYSTEMY_OBSZARY (
    ID        numeric PRIMARY KEY,
    SYSTEM_ID numeric NOT NULL REFERENCES SYSTEMY (ID),
    KOD_TERYT varchar(10) NOT NULL
);

-- Notifications; STATUS and TYP hold 024's EStatusZawiadomienia / ETypZawiadomienia member names.
CREATE TABLE IF NOT EXISTS ZAWIADOMIENIA (
    ID                         numeric PRIMARY KEY,
    KOD_NADAWCY                varchar(100) NOT NULL,
    KOD_ADRESATA               varchar(100) NOT NULL,
    KOD_SYSTEMU_ADRESATA       varchar(100),
    NUMER_KOLEJNY              numeric,
    TYTUL                      varchar(1000) NOT NULL,
    TYP                        varchar(100) NOT NULL,
    STATUS                     varchar(100) NOT NULL,
    DATA_AKTUALNEGO_STATUSU    timestamp(0) NOT NULL,
    DATA_STATUSU_2             timestamp(0),
    DATA_STATUSU_3             timestamp(0),
    CZY_POBRANO_DATE_STATUSU_2 numeric(1) DEFAULT 0 NOT NULL,
    CZY_POBRANO_DATE_STATUSU_3 numeric(1) DEFAULT 0 NOT NULL,
    IDENTYFIKATOR_ZMIANY       varchar(500),
    URI                        varchar(2000),
    PARAMETRY                  text,
    ID_WYKONAWCY               varchar(500)
);

CREATE TABLE IF NOT EXISTS ZAWIADOMIENIA_STATUSY (
    ID               numeric PRIMARY KEY,
    ZAWIADOMIENIE_ID numeric NOT NULL REFERENCES ZAWIADOMIENIA (ID),
    STATUS           varchar(100) NOT NULL,
    DATA             timestamp(0) NOT NULL
);

CREATE TABLE IF NOT EXISTS ZAWIADOMIENIA_WYKONAWCY (
    ID               numeric PRIMARY KEY,
    WYKONAWCA_ID     varchar(500) NOT NULL,
    ZAWIADOMIENIE_ID numeric NOT NULL REFERENCES ZAWIADOMIENIA (ID),
    DATA_POBRANIA    timestamp(0) NOT NULL
);

CREATE TABLE IF NOT EXISTS RAPORTY_NIEZGODNOSCI (
    ID               numeric PRIMARY KEY,
    ZAWIADOMIENIE_ID numeric NOT NULL REFERENCES ZAWIADOMIENIA (ID),
    TRESC            text,
    SKROCONA_TRESC   varchar(4000),
    AUTOR            varchar(500)
);

-- Verification orders; STATUS and TYP_ZBIORU_DANYCH hold enum member names.
CREATE TABLE IF NOT EXISTS ZLECENIA (
    ID                      numeric PRIMARY KEY,
    NAZWA                   varchar(1000),
    URI                     varchar(2000),
    TOZSAMOSC_G2            varchar(500),
    DATA_ZLECENIA           timestamp(0),
    TYP_ZBIORU_DANYCH       varchar(100),
    STATUS                  varchar(100) NOT NULL,
    DATA_AKTUALNEGO_STATUSU timestamp(0) NOT NULL,
    RAPORT_NIEZGODNOSCI     text,
    ID_WYKONAWCY            varchar(500)
);

CREATE TABLE IF NOT EXISTS ZLECENIA_STATUSY (
    ID          numeric PRIMARY KEY,
    ZLECENIE_ID numeric NOT NULL REFERENCES ZLECENIA (ID),
    STATUS      varchar(100) NOT NULL,
    DATA        timestamp(0) NOT NULL
);

CREATE TABLE IF NOT EXISTS ZLECENIA_WYKONAWCY (
    ID            numeric PRIMARY KEY,
    WYKONAWCA_ID  varchar(500) NOT NULL,
    ZLECENIE_ID   numeric NOT NULL REFERENCES ZLECENIA (ID),
    DATA_POBRANIA timestamp(0) NOT NULL
);

CREATE TABLE IF NOT EXISTS ZLECENIA_PRG (
    ID               varchar(500) PRIMARY KEY,
    FLAGA_WYSLANE    numeric(1) DEFAULT 0 NOT NULL,
    STATUS_ZLECENIA  varchar(100),
    KOMUNIKAT_BLEDU  varchar(4000),
    ID_ZAWIADOMIENIA varchar(500),
    DATA_ZLECENIA    timestamp(0),
    RAPORT           text
);

-- Parameters: the application's (ParametryAplikacji) and the system's (ParametrSystemowy, e.g. the
-- FS_* folders LokalizacjaDanych reads).
CREATE TABLE IF NOT EXISTS PARAMETRY_APLIKACJI (
    NAZWA   varchar(200) PRIMARY KEY,
    WARTOSC varchar(4000)
);

CREATE TABLE IF NOT EXISTS PARAMETRY_SYSTEMOWE (
    KOD     varchar(200) PRIMARY KEY,
    WARTOSC varchar(4000)
);

-- Oracle's one-argument TO_NUMBER (ParametryAplikacji's counter: "WARTOSC = TO_NUMBER(WARTOSC) + 1").
CREATE OR REPLACE FUNCTION TO_NUMBER(text) RETURNS numeric LANGUAGE sql IMMUTABLE AS 'SELECT $1::numeric';

-- PESEL numbers subscribed at the PESEL register. STATUS: 0 to add, 1 added, 2 to remove, 3 removed;
-- -2 and -1 mark the numbers of an operation and of its current batch. The import adds rows without ID.
CREATE TABLE IF NOT EXISTS SUBSKRYPCJA_PESEL (
    ID          numeric PRIMARY KEY DEFAULT nextval('SUBSKRYPCJA_PESEL_SEQ'),
    NUMER_PESEL varchar(11) NOT NULL,
    STATUS      numeric NOT NULL
);
GRANT SELECT, INSERT, UPDATE ON SUBSKRYPCJA_PESEL TO pe_egib;
GRANT USAGE ON SEQUENCE SUBSKRYPCJA_PESEL_SEQ TO pe_egib;
GRANT USAGE ON SCHEMA pe_egib_broker TO pe_egib;
