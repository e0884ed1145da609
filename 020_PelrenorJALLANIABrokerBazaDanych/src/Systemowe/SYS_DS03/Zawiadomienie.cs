/*
 * Reads and writes notification rows in the ZAWIADOMIENIA table and order rows in ZLECENIA_PRG
 * through a connection context. Each static query method builds parameterized SQL text and hands
 * kontekst.Pobierz or kontekst.Wykonaj a parameter factory and, for reads, a reader callback that
 * maps rows with one of the private Odczytaj methods. An instance mirrors one notification row;
 * its Ustaw methods change a property and then issue an UPDATE keyed by the private ID. ID is set
 * only by the row reader or by ZarejestrujZawiadomienie, so an instance must be loaded or
 * registered before any Ustaw method is called. Registration and status changes also record an
 * entry through ZawiadomieniaStatusy.
 */
#region Using

using Pelrenor.JALLANIA.Broker.Definicje;
using Pelrenor.JALLANIA.Broker.Definicje.Zawiadomienie.InterfejsNadawcyZawiadomien;
using Oracle.DataAccess.Client;
using System;
using System.Collections.Generic;
using System.Data.Common;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Text;
using JALLANIA.Wspolne.BazaDanych.Klient;
using static JALLANIA.Wspolne.BazaDanych.Klient.Polaczenie;

#endregion

namespace Pelrenor.JALLANIA.Broker.BazaDanych.Schematy.Systemowe.SYS_DS03
{
    /// <summary>
    /// Plays two roles: instances hold one ZAWIADOMIENIA row with properties named like its
    /// columns, while the static methods run queries that return lists of identifiers, order rows
    /// or whole instances.
    /// </summary>
    public class Zawiadomienie
    {
        /// <summary>
        /// Default row cap for the list queries; it is bound to the ROWNUM limit, so a call without
        /// liczbaZawiadomien returns at most 100 identifiers.
        /// </summary>
        private const int JednorazowaLiczbaZawiadomien = 100;

        /// <summary>
        /// Default sort direction for the list queries: true emits ASC, so the oldest dates come
        /// first.
        /// </summary>
        private const bool PobierzNajstarsze = true;

        #region Metody prywatne

        /// <summary>
        /// The numeric ID is read as Int64 and carried as a string, so a row with ID 42 yields
        /// IdentyfikatorSystemowyZawiadomienia "42".
        /// </summary>
        private static Definicje.Zawiadomienie.IdentyfikatorZawiadomienia OdczytajIdentyfikatorZawiadomienia(OracleDataReader dr)
        {
            return new Definicje.Zawiadomienie.IdentyfikatorZawiadomienia { IdentyfikatorSystemowyZawiadomienia = dr.GetInt64(dr.GetOrdinal("ID")).ToString() };
        }

        /// <summary>
        /// Here ID is read as a string, unlike notification IDs. Nullable text columns become empty
        /// strings, while DATA_ZLECENIA is read without a null check. FlagaWyslane is fixed to
        /// false because PobierzZleceniaPrg selects only rows with FLAGA_WYSLANE = 0 and does not
        /// select that column.
        /// </summary>
        private static Definicje.Zawiadomienie.ZleceniePrg OdczytajZleceniePrg(OracleDataReader dr)
        {
            return new Definicje.Zawiadomienie.ZleceniePrg
                {
                    Id = dr.GetString(dr.GetOrdinal("ID")),
                    KomunikatBledu = dr.IsDBNull(dr.GetOrdinal("KOMUNIKAT_BLEDU")) ? string.Empty : dr.GetString(dr.GetOrdinal("KOMUNIKAT_BLEDU")),
                    StatusZlecenia = dr.IsDBNull(dr.GetOrdinal("STATUS_ZLECENIA")) ? string.Empty : dr.GetString(dr.GetOrdinal("STATUS_ZLECENIA")),
                    DataZlecenia = dr.GetDateTime(dr.GetOrdinal("DATA_ZLECENIA")),
                    FlagaWyslane = false,
                    Raport = dr.IsDBNull(dr.GetOrdinal("RAPORT")) ? string.Empty : dr.GetString(dr.GetOrdinal("RAPORT"))
                };
        }



        /// <summary>
        /// Maps rows from the query for uncollected status-2 dates, whose select list is ID and
        /// DATA_STATUSU_2. That query filters out NULL dates, so GetDateTime needs no null check.
        /// </summary>
        private static InforamcjaOZawiadomieniu OdczytajInforamcjeOZawiadomieniuZDataStatusu2(OracleDataReader dr)
        {
            return new InforamcjaOZawiadomieniu
                {
                    IdentyfikatorZawiadomienia = OdczytajIdentyfikatorZawiadomienia(dr),
                    DataStatusu = dr.GetDateTime(dr.GetOrdinal("DATA_STATUSU_2"))
                };
        }

        /// <summary>
        /// Counterpart for the status-3 query, which selects ID and DATA_STATUSU_3 and excludes
        /// NULL dates.
        /// </summary>
        private static InforamcjaOZawiadomieniu OdczytajInforamcjeOZawiadomieniuZDataStatusu3(OracleDataReader dr)
        {
            return new InforamcjaOZawiadomieniu
            {
                IdentyfikatorZawiadomienia = OdczytajIdentyfikatorZawiadomienia(dr),
                DataStatusu = dr.GetDateTime(dr.GetOrdinal("DATA_STATUSU_3"))
            };
        }

        /// <summary>
        /// Maps a full SELECT * row. ID, TYTUL, STATUS, DATA_AKTUALNEGO_STATUSU, TYP, KOD_NADAWCY
        /// and KOD_ADRESATA are read without null checks, so a NULL in any of them makes the read
        /// throw. STATUS and TYP are parsed from the text stored by this class.
        /// </summary>
        private static Zawiadomienie OdczytajZawiadomienie(OracleDataReader dr)
        {
            var zawiadomienie = new Zawiadomienie
                {
                    ID = dr.GetInt64(dr.GetOrdinal("ID")),
                    TYTUL = dr.GetString(dr.GetOrdinal("TYTUL")),
                    STATUS = Polaczenie.OdczytajWyliczenie<Definicje.Zawiadomienie.EStatusZawiadomienia>(dr, "STATUS"),
                    DATA_AKTUALNEGO_STATUSU = dr.GetDateTime(dr.GetOrdinal("DATA_AKTUALNEGO_STATUSU")),
                    TYP = Polaczenie.OdczytajWyliczenie<Definicje.Zawiadomienie.ETypZawiadomienia>(dr, "TYP"),
                    KOD_NADAWCY = dr.GetString(dr.GetOrdinal("KOD_NADAWCY")),
                    KOD_ADRESATA = dr.GetString(dr.GetOrdinal("KOD_ADRESATA"))
                };

            // A missing recipient system code becomes an empty string, not null.
            zawiadomienie.KOD_SYSTEMU_ADRESATA = dr.IsDBNull(dr.GetOrdinal("KOD_SYSTEMU_ADRESATA")) ? "" : dr.GetString(dr.GetOrdinal("KOD_SYSTEMU_ADRESATA"));

            // NUMER_KOLEJNY stays null when absent, so an unset sequence number is distinct from
            // 0.
            zawiadomienie.NUMER_KOLEJNY = dr.IsDBNull(dr.GetOrdinal("NUMER_KOLEJNY")) ? (long?)null : dr.GetInt64(dr.GetOrdinal("NUMER_KOLEJNY"));
            zawiadomienie.IDENTYFIKATOR_ZMIANY = dr.IsDBNull(dr.GetOrdinal("IDENTYFIKATOR_ZMIANY")) ? "" : dr.GetString(dr.GetOrdinal("IDENTYFIKATOR_ZMIANY"));
            zawiadomienie.URI = dr.IsDBNull(dr.GetOrdinal("URI")) ? "" : dr.GetString(dr.GetOrdinal("URI"));

            // NULL becomes a null DateTime?, and the cast keeps it null. A non-null value is
            // converted to DateTimeOffset.
            DateTime? dataStatusu2 = dr.IsDBNull(dr.GetOrdinal("DATA_STATUSU_2")) ? (DateTime?)null : dr.GetDateTime(dr.GetOrdinal("DATA_STATUSU_2"));
            zawiadomienie.DATA_STATUSU_2 = (DateTimeOffset?)dataStatusu2;
            DateTime? dataStatusu3 = dr.IsDBNull(dr.GetOrdinal("DATA_STATUSU_3")) ? (DateTime?)null : dr.GetDateTime(dr.GetOrdinal("DATA_STATUSU_3"));
            zawiadomienie.DATA_STATUSU_3 = (DateTimeOffset?)dataStatusu3;

            // Flags are stored as numbers and read with no null check. 0 maps to false and any
            // other value to true, so 1 gives true.
            zawiadomienie.CZY_POBRANO_DATE_STATUSU_2 = dr.GetInt64(dr.GetOrdinal("CZY_POBRANO_DATE_STATUSU_2")) != 0;
            zawiadomienie.CZY_POBRANO_DATE_STATUSU_3 = dr.GetInt64(dr.GetOrdinal("CZY_POBRANO_DATE_STATUSU_3")) != 0;

            zawiadomienie.PARAMETRY = dr.IsDBNull(dr.GetOrdinal("PARAMETRY")) ? string.Empty : dr.GetString(dr.GetOrdinal("PARAMETRY"));

            return zawiadomienie;
        }

        /// <summary>
        /// Private so that only the row reader and ZarejestrujZawiadomienie can assign it; every
        /// instance UPDATE uses it in its WHERE clause.
        /// </summary>
        private long ID { get; set; }

        public string TYTUL { get; set; }

        public Definicje.Zawiadomienie.EStatusZawiadomienia STATUS { get; set; }

        public DateTimeOffset DATA_AKTUALNEGO_STATUSU { get; set; }

        public Definicje.Zawiadomienie.ETypZawiadomienia TYP { get; set; }

        public string KOD_NADAWCY { get; set; }

        public string KOD_ADRESATA { get; set; }

        public string KOD_SYSTEMU_ADRESATA { get; set; }

        public long? NUMER_KOLEJNY { get; set; }

        public string IDENTYFIKATOR_ZMIANY { get; set; }

        public string URI { get; set; }

        public DateTimeOffset? DATA_STATUSU_2 { get; set; }

        public DateTimeOffset? DATA_STATUSU_3 { get; set; }

        public bool CZY_POBRANO_DATE_STATUSU_2 { get; set; }

        public bool CZY_POBRANO_DATE_STATUSU_3 { get; set; }

        public string PARAMETRY { get; set; }

        /// <summary>
        /// Reader callback for PobierzParametryZawiadomienia; NULL parameters come back as an empty
        /// string, as in the full row mapper.
        /// </summary>
        private static string OdczytajParametry(OracleDataReader dr)
        {
            return dr.IsDBNull(dr.GetOrdinal("PARAMETRY")) ? string.Empty : dr.GetString(dr.GetOrdinal("PARAMETRY"));
        }

        #endregion Metody prywatne

        #region Metody publiczne

        /// <summary>
        /// The inner query filters and sorts, and the outer query applies ROWNUM. Oracle numbers
        /// rows as they leave the subquery, so the cap takes the first N in sorted order; with
        /// ROWNUM at the same level as ORDER BY, rows would be numbered before sorting. ASC or DESC
        /// is concatenated into the text because a sort keyword cannot be bound. With the defaults,
        /// this returns the 100 rows for the recipient with the earliest DATA_AKTUALNEGO_STATUSU.
        /// </summary>
        public static List<Definicje.Zawiadomienie.IdentyfikatorZawiadomienia> PobierzListeIdentyfikatorowZawiadomienWgAdresata(KontekstPolaczenia kontekst, string kodAdresata, int liczbaZawiadomien = JednorazowaLiczbaZawiadomien, bool czyNajstarsze = PobierzNajstarsze)
        {
            return kontekst.Pobierz(new DanePobrania<List<Definicje.Zawiadomienie.IdentyfikatorZawiadomienia>>
                {
                    TypZapytania = TypZapytania.Tekst,
                    Zapytanie = "SELECT T.ID FROM (SELECT ID FROM ZAWIADOMIENIA WHERE KOD_ADRESATA=:P0 ORDER BY DATA_AKTUALNEGO_STATUSU " +
                                (czyNajstarsze ? "ASC" : "DESC") + ") T WHERE ROWNUM<=:P1",
                    TworzenieParametrowZapytania = () => DaneWykonania.UtworzParametry<object>(kodAdresata, liczbaZawiadomien),
                    ObslugaWynikowZapytania = dr => dr.OdczytajListeRekordowBazy(OdczytajIdentyfikatorZawiadomienia)
                });
        }

        /// <summary>
        /// Same capped, date-ordered pattern, filtered by sender code.
        /// </summary>
        public static List<Definicje.Zawiadomienie.IdentyfikatorZawiadomienia> PobierzListeIdentyfikatorowZawiadomienWgNadawcy(KontekstPolaczenia kontekst, string kodNadawcy, int liczbaZawiadomien = JednorazowaLiczbaZawiadomien, bool czyNajstarsze = PobierzNajstarsze)
        {
            return kontekst.Pobierz(new DanePobrania<List<Definicje.Zawiadomienie.IdentyfikatorZawiadomienia>>
            {
                TypZapytania = TypZapytania.Tekst,
                Zapytanie = "SELECT T.ID FROM (SELECT ID FROM ZAWIADOMIENIA WHERE KOD_NADAWCY=:P0 ORDER BY DATA_AKTUALNEGO_STATUSU " +
                            (czyNajstarsze ? "ASC" : "DESC") + ") T WHERE ROWNUM<=:P1",
                TworzenieParametrowZapytania = () => DaneWykonania.UtworzParametry<object>(kodNadawcy, liczbaZawiadomien),
                ObslugaWynikowZapytania = dr => dr.OdczytajListeRekordowBazy(OdczytajIdentyfikatorZawiadomienia)
            });
        }

        /// <summary>
        /// The status is bound as its enum name, which matches how UstawStatus and
        /// ZarejestrujZawiadomienie write the STATUS column.
        /// </summary>
        public static List<Definicje.Zawiadomienie.IdentyfikatorZawiadomienia> PobierzListeIdentyfikatorowZawiadomienWgStatusu(KontekstPolaczenia kontekst, Definicje.Zawiadomienie.EStatusZawiadomienia statusZawiadomienia, int liczbaZawiadomien = JednorazowaLiczbaZawiadomien, bool czyNajstarsze = PobierzNajstarsze)
        {
            return kontekst.Pobierz(new DanePobrania<List<Definicje.Zawiadomienie.IdentyfikatorZawiadomienia>>
            {
                TypZapytania = TypZapytania.Tekst,
                Zapytanie = "SELECT T.ID FROM (SELECT ID FROM ZAWIADOMIENIA WHERE STATUS=:P0 ORDER BY DATA_AKTUALNEGO_STATUSU " +
                            (czyNajstarsze ? "ASC" : "DESC") + ") T WHERE ROWNUM<=:P1",
                TworzenieParametrowZapytania = () => DaneWykonania.UtworzParametry<object>(statusZawiadomienia.ToString(), liczbaZawiadomien),
                ObslugaWynikowZapytania = dr => dr.OdczytajListeRekordowBazy(OdczytajIdentyfikatorZawiadomienia)
            });
        }

        /// <summary>
        /// Combines the recipient and status filters, so the row cap moves to :P2.
        /// </summary>
        public static List<Definicje.Zawiadomienie.IdentyfikatorZawiadomienia> PobierzListeIdentyfikatorowZawiadomienWgAdresataIStatusu(KontekstPolaczenia kontekst, string kodAdresata, Definicje.Zawiadomienie.EStatusZawiadomienia statusZawiadomienia, int liczbaZawiadomien = JednorazowaLiczbaZawiadomien, bool czyNajstarsze = PobierzNajstarsze)
        {
            return kontekst.Pobierz(new DanePobrania<List<Definicje.Zawiadomienie.IdentyfikatorZawiadomienia>>
            {
                TypZapytania = TypZapytania.Tekst,
                Zapytanie = "SELECT T.ID FROM (SELECT ID FROM ZAWIADOMIENIA WHERE KOD_ADRESATA = :P0 AND STATUS = :P1 ORDER BY DATA_AKTUALNEGO_STATUSU " +
                           (czyNajstarsze ? "ASC" : "DESC") + ") T WHERE ROWNUM<=:P2",
                TworzenieParametrowZapytania = () => DaneWykonania.UtworzParametry<object>(kodAdresata, statusZawiadomienia.ToString(), liczbaZawiadomien),
                ObslugaWynikowZapytania = dr => dr.OdczytajListeRekordowBazy(OdczytajIdentyfikatorZawiadomienia)
            });
        }

        /// <summary>
        /// The new order starts with FLAGA_WYSLANE 0, which puts it in the results of
        /// PobierzZleceniaPrg. Its status is the literal "CZE", and DATA_ZLECENIA comes from the
        /// database clock.
        /// </summary>
        public static void WstawIdenytikatorZleceniaPrg(KontekstPolaczenia kontekst, string identifikatorZlecenia, string identyfikatorZawiadomienia)
        {
            kontekst.Wykonaj(new DaneWykonania
            {
                TypZapytania = TypZapytania.Tekst,
                Zapytanie = "INSERT INTO ZLECENIA_PRG (ID, FLAGA_WYSLANE, STATUS_ZLECENIA, ID_ZAWIADOMIENIA, DATA_ZLECENIA) VALUES (:P0, :P1, :P2, :P3, CURRENT_TIMESTAMP)",
                TworzenieParametrowZapytania = () => DaneWykonania.UtworzParametry<object>(identifikatorZlecenia, 0, "CZE", identyfikatorZawiadomienia)
            });
        }

        /// <summary>
        /// Runs the UPDATE through Pobierz and returns the reader's RecordsAffected as the row
        /// count. The flag is stored as 0 or 1 via Convert.ToInt32, and the ID is compared with
        /// LIKE.
        /// </summary>
        public static long AktualizujZleceniaPrg(KontekstPolaczenia kontekst, string identifikatorZlecenia, string statusZlecenia, bool flaga)
        {
            return kontekst.Pobierz(new DanePobrania<long>
            {
                TypZapytania = TypZapytania.Tekst,
                Zapytanie = "UPDATE ZLECENIA_PRG SET STATUS_ZLECENIA = :P0, FLAGA_WYSLANE = :P1 WHERE ID LIKE :P2",
                TworzenieParametrowZapytania = () => DaneWykonania.UtworzParametry<object>(statusZlecenia, Convert.ToInt32(flaga), identifikatorZlecenia),
                ObslugaWynikowZapytania = dr => dr.RecordsAffected
            });
        }

        /// <summary>
        /// Same as the other overload, but also overwrites RAPORT, so the report parameter shifts
        /// the ID to :P3.
        /// </summary>
        public static long AktualizujZleceniaPrg(KontekstPolaczenia kontekst, string identifikatorZlecenia, string statusZlecenia, bool flaga, string raport)
        {
            return kontekst.Pobierz(new DanePobrania<long>
            {
                TypZapytania = TypZapytania.Tekst,
                Zapytanie = "UPDATE ZLECENIA_PRG SET STATUS_ZLECENIA = :P0, FLAGA_WYSLANE = :P1, RAPORT = :P2 WHERE ID LIKE :P3",
                TworzenieParametrowZapytania = () => DaneWykonania.UtworzParametry<object>(statusZlecenia, Convert.ToInt32(flaga), raport, identifikatorZlecenia),
                ObslugaWynikowZapytania = dr => dr.RecordsAffected
            });
        }

        /// <summary>
        /// Returns only unsent orders. After AktualizujZleceniaPrg is called with flaga true, a row
        /// drops out of this list.
        /// </summary>
        public static List<Definicje.Zawiadomienie.ZleceniePrg> PobierzZleceniaPrg(KontekstPolaczenia kontekst)
        {
            return kontekst.Pobierz(new DanePobrania<List<Definicje.Zawiadomienie.ZleceniePrg>>
            {
                TypZapytania = TypZapytania.Tekst,
                Zapytanie = "SELECT ID, STATUS_ZLECENIA, KOMUNIKAT_BLEDU, DATA_ZLECENIA, RAPORT FROM ZLECENIA_PRG WHERE FLAGA_WYSLANE = 0",
                ObslugaWynikowZapytania = dr => dr.OdczytajListeRekordowBazy(OdczytajZleceniePrg)
            });
        }

        /// <summary>
        /// Filters by sender and status, with the same ROWNUM cap and sort direction as the other
        /// list queries.
        /// </summary>
        public static List<Definicje.Zawiadomienie.IdentyfikatorZawiadomienia> PobierzListeIdentyfikatorowZawiadomienWgNadawcyIStatusu(KontekstPolaczenia kontekst, string kodNadawcy, Definicje.Zawiadomienie.EStatusZawiadomienia statusZawiadomienia, int liczbaZawiadomien = JednorazowaLiczbaZawiadomien, bool czyNajstarsze = PobierzNajstarsze)
        {
            return kontekst.Pobierz(new DanePobrania<List<Definicje.Zawiadomienie.IdentyfikatorZawiadomienia>>
            {
                TypZapytania = TypZapytania.Tekst,
                Zapytanie = "SELECT T.ID FROM (SELECT ID FROM ZAWIADOMIENIA WHERE KOD_NADAWCY = :P0 AND STATUS = :P1 ORDER BY DATA_AKTUALNEGO_STATUSU " +
                           (czyNajstarsze ? "ASC" : "DESC") + ") T WHERE ROWNUM<=:P2",
                TworzenieParametrowZapytania = () => DaneWykonania.UtworzParametry<object>(kodNadawcy, statusZawiadomienia.ToString(), liczbaZawiadomien),
                ObslugaWynikowZapytania = dr => dr.OdczytajListeRekordowBazy(OdczytajIdentyfikatorZawiadomienia)
            });
        }

        /// <summary>
        /// Selects the sender's notifications that have a status-2 date not yet marked as
        /// collected, sorted by that date rather than by DATA_AKTUALNEGO_STATUSU.
        /// UstawPobranoDateStatusu2 sets the flag to 1, which keeps a row out of later calls.
        /// </summary>
        public static List<InforamcjaOZawiadomieniu> PobierzListeIdentyfikatorowZawiadomienWgNiepobranegoStatusu2(KontekstPolaczenia kontekst, string kodNadawcy, int liczbaZawiadomien = JednorazowaLiczbaZawiadomien, bool czyNajstarsze = PobierzNajstarsze)
        {
            return kontekst.Pobierz(new DanePobrania<List<InforamcjaOZawiadomieniu>>
                {
                    TypZapytania = TypZapytania.Tekst,
                    Zapytanie = "SELECT T.ID, T.DATA_STATUSU_2 FROM (SELECT ID, DATA_STATUSU_2 " + 
                                "FROM ZAWIADOMIENIA WHERE KOD_NADAWCY = :P0 AND " + 
                                "DATA_STATUSU_2 IS NOT NULL AND CZY_POBRANO_DATE_STATUSU_2 = 0 ORDER BY DATA_STATUSU_2 " +
                                (czyNajstarsze ? "ASC" : "DESC") + ") T WHERE ROWNUM<=:P2",
                    TworzenieParametrowZapytania = () => DaneWykonania.UtworzParametry<object>(kodNadawcy, liczbaZawiadomien),
                    ObslugaWynikowZapytania = dr => dr.OdczytajListeRekordowBazy(OdczytajInforamcjeOZawiadomieniuZDataStatusu2)
                });
        }

        /// <summary>
        /// Status-3 counterpart. UstawPobranoDateStatusu3 removes a row from later results.
        /// </summary>
        public static List<InforamcjaOZawiadomieniu> PobierzListeIdentyfikatorowZawiadomienWgNiepobranegoStatusu3(KontekstPolaczenia kontekst, string kodNadawcy, int liczbaZawiadomien = JednorazowaLiczbaZawiadomien, bool czyNajstarsze = PobierzNajstarsze)
        {
            return kontekst.Pobierz(new DanePobrania<List<InforamcjaOZawiadomieniu>>
            {
                TypZapytania = TypZapytania.Tekst,
                Zapytanie = "SELECT T.ID, T.DATA_STATUSU_3 FROM (SELECT ID, DATA_STATUSU_3 " + 
                    "FROM ZAWIADOMIENIA WHERE KOD_NADAWCY = :P0 AND " + 
                    "DATA_STATUSU_3 IS NOT NULL AND CZY_POBRANO_DATE_STATUSU_3 = 0 ORDER BY DATA_STATUSU_3 " +
                            (czyNajstarsze ? "ASC" : "DESC") + ") T WHERE ROWNUM<=:P2",
                TworzenieParametrowZapytania = () => DaneWykonania.UtworzParametry<object>(kodNadawcy, liczbaZawiadomien),
                ObslugaWynikowZapytania = dr => dr.OdczytajListeRekordowBazy(OdczytajInforamcjeOZawiadomieniuZDataStatusu3)
            });
        }

        /// <summary>
        /// Uses SELECT *, so every column read by OdczytajZawiadomienie must exist in the table.
        /// The reader callback maps a single record.
        /// </summary>
        public static Zawiadomienie PobierzZawiadomienie(KontekstPolaczenia kontekst, long idZawiadomienia)
        {
            return kontekst.Pobierz(new DanePobrania<Zawiadomienie>
                {
                    TypZapytania = TypZapytania.Tekst,
                    Zapytanie = "SELECT * FROM ZAWIADOMIENIA WHERE ID = :P0",
                    TworzenieParametrowZapytania = () => DaneWykonania.UtworzParametry(idZawiadomienia),
                    ObslugaWynikowZapytania = dr => dr.OdczytajRekordBazy(OdczytajZawiadomienie)
                });
        }

        /// <summary>
        /// Emits one placeholder per status. For two statuses the clause is " WHERE STATUS IN
        /// (:P0,:P1)", and the enum names are bound in the same order. With no statuses, no WHERE
        /// clause is appended and every row is returned.
        /// </summary>
        public static List<Zawiadomienie> PobierzZawiadomieniaWgStatusu(KontekstPolaczenia kontekst, params Definicje.Zawiadomienie.EStatusZawiadomienia[] statusyZawiadomienia)
        {
            var zapytanie = new StringBuilder("SELECT * FROM ZAWIADOMIENIA");

            if (statusyZawiadomienia.Length != 0)
                zapytanie.AppendFormat(" WHERE STATUS IN ({0})", string.Join(",", statusyZawiadomienia.Select((status, i) => string.Format(":P{0}", i))));

            return kontekst.Pobierz(new DanePobrania<List<Zawiadomienie>>
                {
                    TypZapytania = TypZapytania.Tekst,
                    Zapytanie = zapytanie.ToString(),
                    TworzenieParametrowZapytania = () => DaneWykonania.UtworzParametry(statusyZawiadomienia.Select(status => status.ToString()).ToArray()),
                    ObslugaWynikowZapytania = dr => dr.OdczytajListeRekordowBazy(OdczytajZawiadomienie)
                });
        }

        /// <summary>
        /// Reads only PARAMETRY for one ID, so the whole row does not have to be mapped.
        /// </summary>
        public static string PobierzParametryZawiadomienia(KontekstPolaczenia kontekst, long idZawiadomienia)
        {
            return kontekst.Pobierz(new DanePobrania<string>
            {
                TypZapytania = TypZapytania.Tekst,
                Zapytanie = "SELECT PARAMETRY FROM ZAWIADOMIENIA WHERE ID = :P0",
                TworzenieParametrowZapytania = () => DaneWykonania.UtworzParametry(idZawiadomienia),
                ObslugaWynikowZapytania = dr => dr.OdczytajRekordBazy(OdczytajParametry)
            });
        }

        /// <summary>
        /// Each call takes a new sequence value, even if it is never used. Oracle returns NUMBER,
        /// so the value is read as decimal and then converted to long.
        /// </summary>
        public static long PobierzNastepnyIdentyfikatorZawiadomienia(KontekstPolaczenia kontekst)
        {
            return kontekst.Pobierz(new DanePobrania<long>
                {
                    TypZapytania = TypZapytania.Tekst,
                    Zapytanie = "SELECT ZAWIADOMIENIA_SEQ.nextval ID FROM DUAL",
                    ObslugaWynikowZapytania = dr => { dr.Read(); return Convert.ToInt64(dr.GetDecimal(dr.GetOrdinal("ID"))); }
                });
        }

        #endregion Metody publiczne

        #region Metody instancji
        /// <summary>
        /// Ustawia status, oraz datę aktualnego statusu.
        /// </summary>
        /// <param name="nowyStatusZawiadomienia"></param>
        public void UstawStatus(KontekstPolaczenia kontekst, Definicje.Zawiadomienie.EStatusZawiadomienia nowyStatusZawiadomienia)
        {
            // The property is set first because the parameter factory below reads STATUS, not the
            // argument.
            STATUS = nowyStatusZawiadomienia;

            // Builds the extra SET clauses from the database clock. PrzekazaneDoAdresata also
            // stamps DATA_STATUSU_2, which makes the row eligible for the uncollected status-2
            // query; Zatwierdzone stamps DATA_STATUSU_3. The in-memory date properties are not
            // changed here.
            string zapytanie = ", DATA_AKTUALNEGO_STATUSU = SYSDATE";
            if (nowyStatusZawiadomienia == Definicje.Zawiadomienie.EStatusZawiadomienia.PrzekazaneDoAdresata)
                zapytanie += ", DATA_STATUSU_2 = SYSDATE";
            else if (nowyStatusZawiadomienia == Definicje.Zawiadomienie.EStatusZawiadomienia.Zatwierdzone)                
                zapytanie += ", DATA_STATUSU_3 = SYSDATE";

            kontekst.Wykonaj(new DaneWykonania
                {
                    TypZapytania = TypZapytania.Tekst,
                    Zapytanie = "UPDATE ZAWIADOMIENIA SET STATUS = :P0" + zapytanie + " WHERE ID = :P1",
                    TworzenieParametrowZapytania = () => DaneWykonania.UtworzParametry<object>(STATUS.ToString(), ID)
                });

            // Records the status entry only after the UPDATE has run; this relies on ID already
            // being set.
            ZawiadomieniaStatusy.DodajZawiadomienieStatus(kontekst, ID);
        }

        public void UstawPobranoDateStatusu2(KontekstPolaczenia kontekst)
        {
            // Marks the status-2 date as collected both in memory and in the row.
            CZY_POBRANO_DATE_STATUSU_2 = true;

            kontekst.Wykonaj(new DaneWykonania
            {
                TypZapytania = TypZapytania.Tekst,
                Zapytanie = "UPDATE ZAWIADOMIENIA SET CZY_POBRANO_DATE_STATUSU_2 = 1 WHERE ID = :P0",
                TworzenieParametrowZapytania = () => DaneWykonania.UtworzParametry(ID)
            });          
        }

        public void UstawPobranoDateStatusu3(KontekstPolaczenia kontekst)
        {
            // Marks the status-3 date as collected, which excludes the row from the status-3
            // query.
            CZY_POBRANO_DATE_STATUSU_3 = true;

            kontekst.Wykonaj(new DaneWykonania
            {
                TypZapytania = TypZapytania.Tekst,
                Zapytanie = "UPDATE ZAWIADOMIENIA SET CZY_POBRANO_DATE_STATUSU_3 = 1 WHERE ID = :P0",
                TworzenieParametrowZapytania = () => DaneWykonania.UtworzParametry(ID)
            });
        }

        public void UstawURI(KontekstPolaczenia kontekst, string nowyURI)
        {
            // Stores the new path in memory and binds that property as :P0.
            URI = nowyURI;
            kontekst.Wykonaj(new DaneWykonania
                {
                    TypZapytania = TypZapytania.Tekst,
                    Zapytanie = "UPDATE ZAWIADOMIENIA SET URI = :P0 WHERE ID = :P1",
                    TworzenieParametrowZapytania = () => DaneWykonania.UtworzParametry<object>(URI, ID)
                });
        }


        public void UstawParametry(KontekstPolaczenia kontekst, string parametry)
        {
            // The in-memory value and the stored column are both replaced with the given
            // parameters.
            PARAMETRY = parametry;
            kontekst.Wykonaj(new DaneWykonania
            {
                TypZapytania = TypZapytania.Tekst,
                Zapytanie = "UPDATE ZAWIADOMIENIA SET PARAMETRY = :P0 WHERE ID = :P1",
                TworzenieParametrowZapytania = () => DaneWykonania.UtworzParametry<object>(PARAMETRY, ID)
            });
        }

        public void UstawNumerKolejnyIIdentyfikatorZmiany(KontekstPolaczenia kontekst, long nowyNumerKolejny, string nowyIdentyfikatorZmiany)
        {
            // Both values are written in one UPDATE. NUMER_KOLEJNY is bound from the nullable
            // property.
            NUMER_KOLEJNY = nowyNumerKolejny;
            IDENTYFIKATOR_ZMIANY = nowyIdentyfikatorZmiany;

            kontekst.Wykonaj(new DaneWykonania
                {
                    TypZapytania = TypZapytania.Tekst,
                    Zapytanie = "UPDATE ZAWIADOMIENIA SET NUMER_KOLEJNY = :P0, IDENTYFIKATOR_ZMIANY = :P1 WHERE ID = :P2",
                    TworzenieParametrowZapytania = () => DaneWykonania.UtworzParametry<object>(NUMER_KOLEJNY, IDENTYFIKATOR_ZMIANY, ID)
                });
        }

        /// <summary>
        /// Zarejestruj nowe zawiadomienie. Podaj ID jeśli je znasz.
        /// <returns>ID tego zawiadomienia</returns>
        /// </summary>
        public long ZarejestrujZawiadomienie(KontekstPolaczenia kontekst, long? identyfikator = null)
        {
            // The caller's ID is used as given; otherwise a sequence value is taken. ID must be
            // set before the URI substitution below, which inserts it.
            ID = identyfikator != null ? (long)identyfikator : PobierzNastepnyIdentyfikatorZawiadomienia(kontekst);

            // URI must be non-null here or Replace throws. For example,
            // "a/{TYP_ZAWIADOMIENIA}/{ID_ZAWIADOMIENIA}.xml" with ID 57 becomes "a/<type
            // name>/57.xml", with the ID formatted in the invariant culture.
            URI = URI
                    .Replace("{ID_ZAWIADOMIENIA}", ID.ToString(CultureInfo.InvariantCulture))
                    .Replace("{TYP_ZAWIADOMIENIA}", TYP.ToString());

            // Parameters :P0 to :P10 follow the column list in order. DATA_AKTUALNEGO_STATUSU
            // comes from SYSDATE, and the status-2/3 dates and collected flags are not inserted.
            kontekst.Wykonaj(new DaneWykonania
                {
                     TypZapytania = TypZapytania.Tekst,
                     Zapytanie = "INSERT INTO ZAWIADOMIENIA(ID,KOD_NADAWCY,KOD_ADRESATA,NUMER_KOLEJNY,TYTUL,TYP,STATUS,DATA_AKTUALNEGO_STATUSU,IDENTYFIKATOR_ZMIANY,URI,KOD_SYSTEMU_ADRESATA,PARAMETRY) VALUES (:P0,:P1,:P2,:P3,:P4,:P5,:P6,SYSDATE,:P7,:P8,:P9,:P10)",
                     TworzenieParametrowZapytania = () => DaneWykonania.UtworzParametry<object>(ID, KOD_NADAWCY, KOD_ADRESATA, NUMER_KOLEJNY, TYTUL, TYP.ToString(), STATUS.ToString(), IDENTYFIKATOR_ZMIANY,
                                                                                URI, KOD_SYSTEMU_ADRESATA, PARAMETRY)
                });

            // The status entry is recorded after the row exists, using the ID just assigned.
            ZawiadomieniaStatusy.DodajZawiadomienieStatus(kontekst, ID);

            return ID;
        }

        /// <summary>
        /// Zwraca pełną ścieżkę pliku zawiadomienia na podstawie ścieżki względnej.
        /// </summary>
        public string DajPelnaSciezkeZawiadomienia()
        {
            // The stored URI is expected to be a relative path; a null or empty URI throws before
            // any file access.
            if (String.IsNullOrEmpty(URI))
                throw new Exception("Brak względnej ściezki zawiadomienia");

            // Path.Combine returns URI alone when it is rooted, so an absolute URI ignores the
            // base notification directory.
            var sciezka = Path.Combine(ObiektyPomocnicze.LokalizacjaDanych.PelnaSciezkaZawiadomien, URI);
            // Throws when the file is missing, naming the full path, so callers only ever receive
            // a path to an existing file.
            if (!File.Exists(sciezka))
                throw new Exception(string.Format("Brak pliku zawiadomienia [{0}].", sciezka));
            return sciezka;
        }

        #endregion Metody instancji
    }
}
