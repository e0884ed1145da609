/*
 * Creates and queries ZLECENIA rows and keeps each status change recorded through ZleceniaStatusy.
 * ZarejestrujZlecenie draws the next key from ZLECENIA_SEQ, puts it into the URI template and
 * inserts the row. UstawStatus and ZapiszRaportNiezgodnoci later update that row by ID, so ID must
 * be set first, either by registration or by reading the row back. The static readers fetch full
 * rows or just IDs by G2 identity and date range, by status in limited batches, or by a single ID,
 * and map them with the private Odczytaj methods.
 */
using Pelrenor.JALLANIA.Broker.Definicje.ZbiorDanych.Weryfikacja;
using Oracle.DataAccess.Client;
using System;
using System.Collections.Generic;
using System.Data;
using System.Text;
using System.Globalization;
using JALLANIA.Wspolne.BazaDanych.Klient;
using static JALLANIA.Wspolne.BazaDanych.Klient.Polaczenie;

namespace Pelrenor.JALLANIA.Broker.BazaDanych.Schematy.Systemowe.SYS_DS03
{
    public class Zlecenie
    {

        /// <summary>
        /// These are the defaults for PobierzListeIdentyfikatorowZlecenWgStatusu. A call that omits
        /// both arguments returns at most 100 IDs, choosing those whose status was set earliest.
        /// </summary>
        private const int JednorazowaLiczbaZlecen = 100;
        private const bool PobierzNajstarsze = true;

        public long ID { get; set; }

        public string NAZWA { get; set; }

        public string URI { get; set; }

        public EStatusZlecenia AKTUALNY_STATUS { get; set; }

        public DateTimeOffset DATA_AKTUALNEGO_STATUSU { get; set; }

        public string TOZSAMOSC_G2 { get; set; }

        public DateTimeOffset DATA_ZLECENIA { get; set; }

        /// <summary>
        /// The numeric ID is formatted with the invariant culture, so the string has no
        /// culture-specific formatting. PobierzRaportNiezgodnosci binds this string back against
        /// the numeric ID column.
        /// </summary>
        private static IdentyfikatorZlecenia OdczytajIdentyfikatorZlecenia(OracleDataReader dr)
        {
            return new IdentyfikatorZlecenia
            {
                IdentyfikatorSystemowyZlecenia = dr.GetInt64(dr.GetOrdinal("ID")).ToString(CultureInfo.InvariantCulture)
            };
        }


	    public ETypZbioruDanych TYP_ZBIORU_DANYCH { get; set; }

	    /// <summary>
	    /// Only URI may be NULL, and it becomes an empty string. A NULL in NAZWA, TOZSAMOSC_G2 or
	    /// either date makes the Get call throw. Each DateTime converts implicitly to
	    /// DateTimeOffset, which treats an Unspecified Kind as local time and applies the machine's
	    /// offset.
	    /// </summary>
	    private static Zlecenie OdczytajZlecenie(OracleDataReader dr)
        {
            return new Zlecenie
                   {
                       ID = dr.GetInt64(dr.GetOrdinal("ID")),
                       NAZWA = dr.GetString(dr.GetOrdinal("NAZWA")),
                       URI = dr.IsDBNull(dr.GetOrdinal("URI")) ? string.Empty : dr.GetString(dr.GetOrdinal("URI")),
                       TOZSAMOSC_G2 = dr.GetString(dr.GetOrdinal("TOZSAMOSC_G2")),
                       DATA_ZLECENIA = dr.GetDateTime(dr.GetOrdinal("DATA_ZLECENIA")),
                       AKTUALNY_STATUS = dr.OdczytajWyliczenie<EStatusZlecenia>("STATUS"),
                       DATA_AKTUALNEGO_STATUSU = dr.GetDateTime(dr.GetOrdinal("DATA_AKTUALNEGO_STATUSU")),
                       TYP_ZBIORU_DANYCH = dr.OdczytajWyliczenie<ETypZbioruDanych>("TYP_ZBIORU_DANYCH")
                   };
        }

        /// <summary>
        /// Returns the whole CLOB as a string, or an empty string when the column is NULL.
        /// </summary>
        private static String OdczytajRaportNiezgodnosci(OracleDataReader dr)
        {
            if (!dr.IsDBNull(dr.GetOrdinal("RAPORT_NIEZGODNOSCI")))
            {
                return dr.GetOracleClob(dr.GetOrdinal("RAPORT_NIEZGODNOSCI")).Value;
            }

            return string.Empty;
        }

        /// <summary>
        /// Both date bounds are inclusive. The IDs are returned in whatever order the database
        /// produces them.
        /// </summary>
        public static List<IdentyfikatorZlecenia> PobierzListeIdentyfikatorowZlecen(KontekstPolaczenia kontekst, String tozsamoscG2, DateTime dataZleceniaOd, DateTime dataZleceniaDo)
        {
            return Polaczenie.Pobierz(kontekst, new DanePobrania<List<IdentyfikatorZlecenia>>
            {
                TypZapytania = TypZapytania.Tekst,
                Zapytanie = "SELECT ID FROM ZLECENIA WHERE TOZSAMOSC_G2=:P0 AND DATA_ZLECENIA>=:P1 AND DATA_ZLECENIA<=:P2",
                TworzenieParametrowZapytania = () => DaneWykonania.UtworzParametry<object>(tozsamoscG2, dataZleceniaOd, dataZleceniaDo),
                ObslugaWynikowZapytania = dr => Polaczenie.OdczytajListeRekordowBazy(dr, OdczytajIdentyfikatorZlecenia)
            });
        }

        /// <summary>
        /// ROW_NUMBER partitioned by ID keeps one row per ID, so if several rows share an ID only
        /// one is returned. The helper column RW is not mapped.
        /// </summary>
        public static List<Zlecenie> PobierzListeZlecen(KontekstPolaczenia kontekst, String tozsamoscG2, DateTime dataZleceniaOd, DateTime dataZleceniaDo)
        {
            return Polaczenie.Pobierz(kontekst, new DanePobrania<List<Zlecenie>>
            {
                TypZapytania = TypZapytania.Tekst,
                Zapytanie = "SELECT T.* FROM (SELECT Z.*, ROW_NUMBER() OVER (PARTITION BY Z.ID ORDER BY Z.ID DESC) RW FROM ZLECENIA Z WHERE Z.TOZSAMOSC_G2=:P0 AND Z.DATA_ZLECENIA>=:P1 AND Z.DATA_ZLECENIA<=:P2)T WHERE T.RW=1",
                TworzenieParametrowZapytania = () => DaneWykonania.UtworzParametry<object>(tozsamoscG2, dataZleceniaOd, dataZleceniaDo),
                ObslugaWynikowZapytania = dr => Polaczenie.OdczytajListeRekordowBazy(dr, OdczytajZlecenie)
            });
        }

        public static Zlecenie PobierzZlecenie(KontekstPolaczenia kontekst, long idZlecenia)
        {
            return Polaczenie.Pobierz(kontekst, new DanePobrania<Zlecenie>
            {
                TypZapytania = TypZapytania.Tekst,
                Zapytanie = "SELECT T.* FROM (SELECT Z.*,  ROW_NUMBER() OVER (PARTITION BY Z.ID ORDER BY Z.ID DESC) RW FROM ZLECENIA Z WHERE Z.ID = :P0)T WHERE T.RW=1",
                TworzenieParametrowZapytania = () => DaneWykonania.UtworzParametry(idZlecenia),
                ObslugaWynikowZapytania = dr => Polaczenie.OdczytajRekordBazy(dr, OdczytajZlecenie)
            });
        }

        //Pobranie raportu niezgodności
        public static String PobierzRaportNiezgodnosci(KontekstPolaczenia kontekst, IdentyfikatorZlecenia identyfikatorZlecenia)
        {
            return Polaczenie.Pobierz(kontekst, new DanePobrania<String>
            {
                TypZapytania = TypZapytania.Tekst,
                Zapytanie = "SELECT RAPORT_NIEZGODNOSCI FROM ZLECENIA Z WHERE Z.ID = :P0 ",
                TworzenieParametrowZapytania = () => DaneWykonania.UtworzParametry(identyfikatorZlecenia.IdentyfikatorSystemowyZlecenia),
                ObslugaWynikowZapytania = dr => Polaczenie.OdczytajRekordBazy(dr, OdczytajRaportNiezgodnosci)
            });
        }
        
        //Pobranie grupy zleceń o danym statusie
        public static List<IdentyfikatorZlecenia> PobierzListeIdentyfikatorowZlecenWgStatusu(KontekstPolaczenia kontekst, EStatusZlecenia statusZlecenia, int liczbaZlecen = JednorazowaLiczbaZlecen, bool czyNajstarsze = PobierzNajstarsze)
        {
            // ORDER BY runs in the inner query and ROWNUM filters outside it, so the limit is
            // applied after sorting. For example, with liczbaZlecen 100 and czyNajstarsze true,
            // the result is the 100 rows with that status and the earliest
            // DATA_AKTUALNEGO_STATUSU. Only ASC or DESC, chosen by the bool, is concatenated into
            // the SQL text; the status is bound as its enum name.
            return Polaczenie.Pobierz(kontekst, new DanePobrania<List<IdentyfikatorZlecenia>>
            {
                TypZapytania = TypZapytania.Tekst,
                Zapytanie = "SELECT T.ID FROM (SELECT ID FROM ZLECENIA WHERE STATUS=:P0 ORDER BY DATA_AKTUALNEGO_STATUSU " + (czyNajstarsze ? "ASC" : "DESC") + ") T WHERE ROWNUM<=:P1",
                TworzenieParametrowZapytania = () => DaneWykonania.UtworzParametry<object>(statusZlecenia.ToString(), liczbaZlecen),
                ObslugaWynikowZapytania = dr => Polaczenie.OdczytajListeRekordowBazy(dr, OdczytajIdentyfikatorZlecenia)
            });
        }

        /// <summary>
        /// Each call consumes one value from ZLECENIA_SEQ, whether or not an insert follows. The
        /// single row is read and its decimal is converted to long.
        /// </summary>
        private long PobierzNastepnyIdentyfikatorZlecenia(KontekstPolaczenia kontekst)
        {
            return Polaczenie.Pobierz(kontekst, new DanePobrania<long>
            {
                TypZapytania = TypZapytania.Tekst,
                Zapytanie = "SELECT ZLECENIA_SEQ.nextval ID FROM DUAL",
                ObslugaWynikowZapytania = reader =>
                {
                    reader.Read();
                    return Convert.ToInt64(reader.GetDecimal(reader.GetOrdinal("ID")));
                }
            });
        }

        public void UstawStatus(KontekstPolaczenia kontekst, EStatusZlecenia nowyStatusZlecenia)
        {
            // The in-memory status changes before the UPDATE, so if the database call throws, the
            // object already holds the new status. The row's status date comes from SYSDATE, while
            // DATA_AKTUALNEGO_STATUSU on this object is left unchanged.
            AKTUALNY_STATUS = nowyStatusZlecenia;
            Polaczenie.Wykonaj(kontekst, new DaneWykonania
            {
                TypZapytania = TypZapytania.Tekst,
                Zapytanie = "UPDATE ZLECENIA SET STATUS = :P0, DATA_AKTUALNEGO_STATUSU = SYSDATE WHERE ID = :P1",
                TworzenieParametrowZapytania = () => DaneWykonania.UtworzParametry<object>(nowyStatusZlecenia.ToString(), ID)
            });
            // After the row is updated, the new status for this ID is also recorded through
            // ZleceniaStatusy.DodajStatusZlecenia.
            ZleceniaStatusy.DodajStatusZlecenia(kontekst, ID, nowyStatusZlecenia);
        }

        public long ZarejestrujZlecenie(KontekstPolaczenia kontekst)
        {
            // The key is fetched before the insert so the URI can contain it: for ID 42, a URI
            // ending in /{ID_ZLECENIA} becomes one ending in /42. URI must not be null, or Replace
            // throws after the sequence value has already been consumed.
            ID = PobierzNastepnyIdentyfikatorZlecenia(kontekst);
            URI = URI.Replace("{ID_ZLECENIA}", ID.ToString(CultureInfo.InvariantCulture));
            // DATA_ZLECENIA and DATA_AKTUALNEGO_STATUSU are both set by SYSDATE in the database,
            // and the matching properties on this object are not updated.
            Polaczenie.Wykonaj(kontekst, new DaneWykonania
            {
                TypZapytania = TypZapytania.Tekst,
                Zapytanie = "INSERT INTO ZLECENIA(ID,NAZWA,URI,TOZSAMOSC_G2,DATA_ZLECENIA,TYP_ZBIORU_DANYCH, STATUS, DATA_AKTUALNEGO_STATUSU) VALUES (:P0,:P1,:P2,:P3,SYSDATE,:P4, :P5, SYSDATE)",
                TworzenieParametrowZapytania = () => DaneWykonania.UtworzParametry<object>(ID, NAZWA, URI, TOZSAMOSC_G2, TYP_ZBIORU_DANYCH.ToString(), AKTUALNY_STATUS.ToString())
            });
            // The initial status is recorded through ZleceniaStatusy.DodajStatusZlecenia, in the
            // same way as in UstawStatus.
            ZleceniaStatusy.DodajStatusZlecenia(kontekst, ID, AKTUALNY_STATUS);
            return ID;
        }

        /// <summary>
        /// Overwrites RAPORT_NIEZGODNOSCI for the row with this object's ID and leaves the status
        /// untouched. PobierzRaportNiezgodnosci reads the report back.
        /// </summary>
        public void ZapiszRaportNiezgodnoci(KontekstPolaczenia kontekst, string raportNiezgodnosci)
        {
            Polaczenie.Wykonaj(kontekst, new DaneWykonania
            {
                TypZapytania = TypZapytania.Tekst,
                Zapytanie = "UPDATE ZLECENIA SET RAPORT_NIEZGODNOSCI=:P0 WHERE ID=:P1",
                TworzenieParametrowZapytania = () => DaneWykonania.UtworzParametry<object>(raportNiezgodnosci, ID)
            });
        }
    }
}
