-- Stand-in for the broker's test package SYS_DS03.testy (database code, not in the repository; see
-- README.md), for automated tests and examples on a test database: Utworz_dane_testowe adds the test
-- systems (the EGiB system of county 1465 with its coordinate system, PL-2000 zone 7, and IIP namespace,
-- and a JALLANIA system; ids -1001, -1002), Usun_dane_testowe removes them; Usun_zawiadomienie_testowe
-- removes one notification, Usun_wszystkie_zawiadomienia and Usun_wszystkie_zlecenia every notification
-- or order (verification and PRG orders) of the broker schema, their statuses, recipients and reports
-- first. Run by .ci/run as the superuser after sql/PE_EGiB_BROKER.sql; safe to run again.
CREATE SCHEMA IF NOT EXISTS testy;
GRANT USAGE ON SCHEMA testy TO PUBLIC;

CREATE OR REPLACE PROCEDURE testy.utworz_dane_testowe() LANGUAGE plpgsql AS $$
BEGIN
    INSERT INTO pe_egib_broker.SYSTEMY (ID, KOD_SYSTEMU, NAZWA, TYP_ID, TOZSAMOSC_G2, NAZWA_LOKALIZACJI, KOD_TERYT_POWIATU,
                                        KOD_UKLADU_WSPOLRZEDNYCH, PRZESTRZEN_NAZW)
    VALUES (-1001, '1465', 'EGiB m.st. Warszawy (testowy)', 2, 'CN=Powiat testowy 1465', 'm.st. Warszawa', '1465', 2178, 'PL.PZGiK.1465.EGIB'),
           (-1002, 'JALLANIA', 'JALLANIA (testowy)', 1, 'CN=JALLANIA testowy', NULL, NULL, NULL, NULL)
    ON CONFLICT DO NOTHING;
    INSERT INTO pe_egib_broker.SYSTEMY_OBSZARY (ID, SYSTEM_ID, KOD_TERYT)
    SELECT -1001, -1001, '1465' WHERE EXISTS (SELECT 1 FROM pe_egib_broker.SYSTEMY WHERE ID = -1001)
    ON CONFLICT DO NOTHING;
END
$$;

CREATE OR REPLACE PROCEDURE testy.usun_dane_testowe() LANGUAGE plpgsql AS $$
BEGIN
    DELETE FROM pe_egib_broker.SYSTEMY_OBSZARY WHERE SYSTEM_ID IN (-1001, -1002);
    DELETE FROM pe_egib_broker.SYSTEMY_CERTYFIKATY WHERE SYSTEM_ID IN (-1001, -1002);
    DELETE FROM pe_egib_broker.SYSTEMY WHERE ID IN (-1001, -1002);
END
$$;

CREATE OR REPLACE PROCEDURE testy.usun_zawiadomienie_testowe(id_zawiadomienia numeric) LANGUAGE plpgsql AS $$
BEGIN
    DELETE FROM pe_egib_broker.ZAWIADOMIENIA_STATUSY WHERE ZAWIADOMIENIE_ID = id_zawiadomienia;
    DELETE FROM pe_egib_broker.ZAWIADOMIENIA_WYKONAWCY WHERE ZAWIADOMIENIE_ID = id_zawiadomienia;
    DELETE FROM pe_egib_broker.RAPORTY_NIEZGODNOSCI WHERE ZAWIADOMIENIE_ID = id_zawiadomienia;
    DELETE FROM pe_egib_broker.ZAWIADOMIENIA WHERE ID = id_zawiadomienia;
END
$$;

CREATE OR REPLACE PROCEDURE testy.usun_wszystkie_zawiadomienia() LANGUAGE plpgsql AS $$
BEGIN
    DELETE FROM pe_egib_broker.ZAWIADOMIENIA_STATUSY;
    DELETE FROM pe_egib_broker.ZAWIADOMIENIA_WYKONAWCY;
    DELETE FROM pe_egib_broker.RAPORTY_NIEZGODNOSCI;
    DELETE FROM pe_egib_broker.ZAWIADOMIENIA;
END
$$;

CREATE OR REPLACE PROCEDURE testy.usun_wszystkie_zlecenia() LANGUAGE plpgsql AS $$
BEGIN
    DELETE FROM pe_egib_broker.ZLECENIA_STATUSY;
    DELETE FROM pe_egib_broker.ZLECENIA_WYKONAWCY;
    DELETE FROM pe_egib_broker.ZLECENIA;
    DELETE FROM pe_egib_broker.ZLECENIA_PRG;
END
$$;
