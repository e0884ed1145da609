/*
 * Reads rows of the SYSTEMY table through the shared Polaczenie.Pobierz helper and maps them into
 * system descriptions, user records and extra lookup data. Every public method fills a
 * DanePobrania with SQL text, a parameter factory and a result handler, and the handler hands the
 * OracleDataReader to one of the private Odczytaj readers that turns the current row into an
 * object. OdczytajSystem picks a per-type reader by the row's TYP_ID, while the typed list methods
 * bind a fixed TYP_ID and call one reader directly. Each method body runs inside a using scope
 * from DziennikRozszerzenia.DziennikMetody over the shared Dziennik, so that scope ends on return
 * and on exceptions alike.
 */
using System;
using System.Collections.Generic;

using Pelrenor.JALLANIA.Broker.Definicje.Wspolne;
using Pelrenor.JALLANIA.Broker.Definicje.Zawiadomienie.System;

using Oracle.DataAccess.Client;

using JALLANIA.Wspolne.Diagnostyka;

namespace Pelrenor.JALLANIA.Broker.BazaDanych.Schematy.Systemowe.SYS_DS03
{
    /// <summary>
    /// Holds one registered system together with its G2 identity and EPUAP identifier as read from
    /// a SYSTEMY row. Inside this namespace the simple name System means this class, so framework
    /// types such as String and Convert are reached through the using directive rather than a
    /// System prefix.
    /// </summary>
    public class System
    {
        /// <summary>
        /// Obtained once during type initialisation and shared by every method of the class. The
        /// global:: prefix is needed because inside Pelrenor.JALLANIA the name JALLANIA would bind
        /// to Pelrenor.JALLANIA first; the same applies to every global::JALLANIA reference below.
        /// </summary>
        protected static readonly global::JALLANIA.Wspolne.Diagnostyka.Dziennik Dziennik = global::JALLANIA.Wspolne.Diagnostyka.Dziennik.DajInstancje();


        /// <summary>
        /// The type-specific description produced by the reader that OdczytajSystem chose for the
        /// row's TYP_ID.
        /// </summary>
        public ZarejestrowanySystem ZarejestrowanySystem { get; set; }
        /// <summary>
        /// OdczytajSystem stores an empty string here when the TOZSAMOSC_G2 column is NULL.
        /// </summary>
        public string TozsamoscG2 { get; set; }
        /// <summary>
        /// Filled from the EPUAP_ID column; OdczytajSystem stores an empty string when it is NULL.
        /// </summary>
        public string EPuap { get; set; }

        /// <summary>
        /// Maps the two columns selected by PobierzDodatkoweInformacjeOSystemie. Because that query
        /// names only KOD_UKLADU_WSPOLRZEDNYCH and KOD_TERYT_POWIATU, reading any other column here
        /// would make GetOrdinal throw, so a new field needs the SELECT list widened too.
        /// </summary>
        private static DodatkoweInformacjeOSystemie OdczytajDodatkoweInformacjeOSystemie(OracleDataReader dr)
        {
            using (DziennikRozszerzenia.DziennikMetody(Dziennik))
            {
                // A NULL coordinate-system code stays null, while a NULL county code becomes an
                // empty string. The code is fetched as decimal and narrowed with Convert.ToInt32,
                // so a stored 2180 becomes 2180, a fractional value is rounded to the nearest
                // integer with halves going to even, and anything outside the int range throws
                // OverflowException.
                return new DodatkoweInformacjeOSystemie()
                {
                    KOD_UKLADU_WSPOLRZEDNYCH = dr.IsDBNull(dr.GetOrdinal("KOD_UKLADU_WSPOLRZEDNYCH")) ? (int?)null : Convert.ToInt32(dr.GetDecimal(dr.GetOrdinal("KOD_UKLADU_WSPOLRZEDNYCH"))),
                    KOD_TERYT_POWIATU = dr.IsDBNull(dr.GetOrdinal("KOD_TERYT_POWIATU")) ? "" : dr.GetString(dr.GetOrdinal("KOD_TERYT_POWIATU"))
                };
            }
        }
        /// <summary>
        /// Maps KOD_TERYT_POWIATU and PRZESTRZEN_NAZW from the current row, turning a NULL in
        /// either column into String.Empty.
        /// </summary>
        private static DodatkoweInformacjeOPrzestrzeniNazw OdczytajDodatkoweInformacjeOPrzestrzeniNazw(OracleDataReader dr)
        {
            using (DziennikRozszerzenia.DziennikMetody(Dziennik))
            {
                return new DodatkoweInformacjeOPrzestrzeniNazw()
                {
                    KOD_TERYT_POWIATU = dr.IsDBNull(dr.GetOrdinal("KOD_TERYT_POWIATU")) ? String.Empty : dr.GetString(dr.GetOrdinal("KOD_TERYT_POWIATU")),
                    PRZESTRZEN_NAZW = dr.IsDBNull(dr.GetOrdinal("PRZESTRZEN_NAZW")) ? String.Empty : dr.GetString(dr.GetOrdinal("PRZESTRZEN_NAZW")),
                };
            }
        }


        /// <summary>
        /// Builds the short user record from a full SYSTEMY row for
        /// PobierzPodstawoweInformacjeOSystemie and PobierzDaneSystemu, whose SELECT * supplies all
        /// three columns.
        /// </summary>
        private static Uzytkownik OdczytajUzytkownika(OracleDataReader dr)
        {
            using (DziennikRozszerzenia.DziennikMetody(Dziennik))
            {
                // KOD_SYSTEMU is read without a NULL check, so a NULL there makes GetString throw,
                // while a NULL TOZSAMOSC_G2 becomes an empty string. TYP_ID is cast straight to
                // ETypSystemu with no check, so a number with no named member still yields an enum
                // value instead of an error, unlike OdczytajSystem, which throws for unknown
                // types.
                return new Uzytkownik
                {
                    IdentyfikatorSystemu = dr.GetString(dr.GetOrdinal("KOD_SYSTEMU")),
                    TozsamoscG2 = dr.IsDBNull(dr.GetOrdinal("TOZSAMOSC_G2"))?"":dr.GetString(dr.GetOrdinal("TOZSAMOSC_G2")),
                    TypSystemu = (ETypSystemu)dr.GetInt64(dr.GetOrdinal("TYP_ID"))
                };
            }
        }


        /// <summary>
        /// Result of PobierzDodatkoweInformacjeOSystemie: the nullable coordinate-system code and
        /// the county TERYT code.
        /// </summary>
        public class DodatkoweInformacjeOSystemie
        {
            public int? KOD_UKLADU_WSPOLRZEDNYCH { get; set; }
            public string KOD_TERYT_POWIATU { get; set; }
        }

        /// <summary>
        /// Result of PobierzDodatkoweInformacjeOPrzestrzeniNazw: the county TERYT code that was
        /// asked about and the namespace returned for it.
        /// </summary>
        public class DodatkoweInformacjeOPrzestrzeniNazw
        {
            public string KOD_TERYT_POWIATU { get; set; }
            public string PRZESTRZEN_NAZW { get; set; }
        }


        /// <summary>
        /// Looks a system up by its G2 identity and returns only code, identity and type;
        /// PobierzSystemUzytkownika runs the same WHERE clause but returns the full System.
        /// </summary>
        public static Uzytkownik PobierzPodstawoweInformacjeOSystemie(global::JALLANIA.Wspolne.BazaDanych.Klient.Polaczenie.KontekstPolaczenia kontekst, string tozsamoscG2)
        {
            using (DziennikRozszerzenia.DziennikMetody(Dziennik))
            {
                return global::JALLANIA.Wspolne.BazaDanych.Klient.Polaczenie.Pobierz(kontekst, new global::JALLANIA.Wspolne.BazaDanych.Klient.Polaczenie.DanePobrania<Uzytkownik>()
                {
                    // The identity is bound to the :P0 placeholder through the parameter factory
                    // instead of being spliced into the SQL text; the factory is a lambda, so the
                    // parameter is built only when it is invoked.
                    TypZapytania = global::JALLANIA.Wspolne.BazaDanych.Klient.Polaczenie.TypZapytania.Tekst,
                    Zapytanie = "SELECT * FROM SYSTEMY WHERE TOZSAMOSC_G2 = :P0",
                    TworzenieParametrowZapytania = () => global::JALLANIA.Wspolne.BazaDanych.Klient.Polaczenie.DaneWykonania.UtworzParametry(tozsamoscG2),
                    ObslugaWynikowZapytania = dr => global::JALLANIA.Wspolne.BazaDanych.Klient.Polaczenie.OdczytajRekordBazy(dr, OdczytajUzytkownika)
                });
            }
        }

        /// <summary>
        /// Same mapping as PobierzPodstawoweInformacjeOSystemie, but the row is chosen by
        /// KOD_SYSTEMU instead of by G2 identity.
        /// </summary>
        public static Uzytkownik PobierzDaneSystemu(global::JALLANIA.Wspolne.BazaDanych.Klient.Polaczenie.KontekstPolaczenia kontekst, string kodSystemu)
        {
            using (DziennikRozszerzenia.DziennikMetody(Dziennik))
            {
                return global::JALLANIA.Wspolne.BazaDanych.Klient.Polaczenie.Pobierz(kontekst, new global::JALLANIA.Wspolne.BazaDanych.Klient.Polaczenie.DanePobrania<Uzytkownik>()
                {
                    TypZapytania = global::JALLANIA.Wspolne.BazaDanych.Klient.Polaczenie.TypZapytania.Tekst,
                    Zapytanie = "SELECT * FROM SYSTEMY WHERE KOD_SYSTEMU = :P0",
                    TworzenieParametrowZapytania = () => global::JALLANIA.Wspolne.BazaDanych.Klient.Polaczenie.DaneWykonania.UtworzParametry(kodSystemu),
                    ObslugaWynikowZapytania = dr => global::JALLANIA.Wspolne.BazaDanych.Klient.Polaczenie.OdczytajRekordBazy(dr, OdczytajUzytkownika)
                });
            }
        }

        /// <summary>
        /// Returns the coordinate-system and county codes for one system code, pairing with
        /// OdczytajDodatkoweInformacjeOSystemie, which reads exactly the two columns this query
        /// selects.
        /// </summary>
        public static DodatkoweInformacjeOSystemie PobierzDodatkoweInformacjeOSystemie(global::JALLANIA.Wspolne.BazaDanych.Klient.Polaczenie.KontekstPolaczenia kontekst, string kodSystemu)
        {
            using (DziennikRozszerzenia.DziennikMetody(Dziennik))
            {
                return global::JALLANIA.Wspolne.BazaDanych.Klient.Polaczenie.Pobierz(kontekst, new global::JALLANIA.Wspolne.BazaDanych.Klient.Polaczenie.DanePobrania<DodatkoweInformacjeOSystemie>()
                {
                    // Only two columns are selected, unlike the SELECT * queries elsewhere, so the
                    // reader used below must stay limited to them.
                    TypZapytania = global::JALLANIA.Wspolne.BazaDanych.Klient.Polaczenie.TypZapytania.Tekst,
                    Zapytanie = "SELECT KOD_UKLADU_WSPOLRZEDNYCH, KOD_TERYT_POWIATU FROM SYSTEMY WHERE KOD_SYSTEMU = :P0",
                    TworzenieParametrowZapytania = () => global::JALLANIA.Wspolne.BazaDanych.Klient.Polaczenie.DaneWykonania.UtworzParametry(kodSystemu),
                    ObslugaWynikowZapytania = dr => global::JALLANIA.Wspolne.BazaDanych.Klient.Polaczenie.OdczytajRekordBazy(dr, OdczytajDodatkoweInformacjeOSystemie)
                });
            }
        }

        /// <summary>
        /// Asks the database function DAJ_PRZESTRZEN_NAZW_SYSTEMU for the namespace of a county
        /// code and wraps the answer together with the code that was passed in.
        /// </summary>
        public static DodatkoweInformacjeOPrzestrzeniNazw PobierzDodatkoweInformacjeOPrzestrzeniNazw(global::JALLANIA.Wspolne.BazaDanych.Klient.Polaczenie.KontekstPolaczenia kontekst, string kodTerytPowiatu)
        {
            using (DziennikRozszerzenia.DziennikMetody(Dziennik))
            {
                // The handler reads at most one row and only column 0; both an empty result and a
                // NULL value give null here, not an empty string.
                var przestrzen = global::JALLANIA.Wspolne.BazaDanych.Klient.Polaczenie.Pobierz(kontekst, new global::JALLANIA.Wspolne.BazaDanych.Klient.Polaczenie.DanePobrania<string>
                {
                    // Selecting from DUAL yields a single row carrying the function's result. The
                    // parameter is built directly as an OracleParameter named P0 to match the :P0
                    // placeholder.
                    TypZapytania = global::JALLANIA.Wspolne.BazaDanych.Klient.Polaczenie.TypZapytania.Tekst,
                    Zapytanie = "SELECT DAJ_PRZESTRZEN_NAZW_SYSTEMU(:P0) FROM DUAL",
                    TworzenieParametrowZapytania = () => new[] { new OracleParameter("P0", kodTerytPowiatu) },
                    ObslugaWynikowZapytania = (dr) => dr.Read() ? (dr.IsDBNull(0) ? null : dr.GetString(0)) : null
                });
                // KOD_TERYT_POWIATU echoes the argument unchanged, so a null argument comes back
                // as null, and PRZESTRZEN_NAZW is null when the function gave no value.
                return new DodatkoweInformacjeOPrzestrzeniNazw() { KOD_TERYT_POWIATU = kodTerytPowiatu, PRZESTRZEN_NAZW = przestrzen };
            }
        }


        /// <summary>
        /// Each per-type reader builds its object from KOD_SYSTEMU and NAZWA and sets TypSystemu to
        /// a fixed value, so the type in the result depends on which reader was called, not on
        /// TYP_ID in the row. Both columns are read without a NULL check, so a NULL in either makes
        /// GetString throw.
        /// </summary>
        private static SystemJallania OdczytajSystemJallania(OracleDataReader dr)
        {
            using (DziennikRozszerzenia.DziennikMetody(Dziennik))
            {
                return new SystemJallania
                {
                    IdentyfikatorSystemu = new IdentyfikatorSystemu
                    {
                        IdentyfikatorSystemowy = dr.GetString(dr.GetOrdinal("KOD_SYSTEMU"))
                    },
                    NazwaSystemu = dr.GetString(dr.GetOrdinal("NAZWA")),
                    TypSystemu = ETypSystemu.Jallania
                };
            }
        }
        /// <summary>
        /// Besides the common fields, EGIB rows reuse KOD_SYSTEMU as the county TERYT code, so the
        /// system identifier and KodTerytPowiatu hold the same string; NAZWA_LOKALIZACJI supplies
        /// the county name, or an empty string when NULL.
        /// </summary>
        private static SystemEgib OdczytajSystemEgib(OracleDataReader dr)
        {
            using (DziennikRozszerzenia.DziennikMetody(Dziennik))
            {
                return new SystemEgib
                {
                    IdentyfikatorSystemu = new IdentyfikatorSystemu
                    {
                        IdentyfikatorSystemowy = dr.GetString(dr.GetOrdinal("KOD_SYSTEMU"))
                    },
                    NazwaSystemu = dr.GetString(dr.GetOrdinal("NAZWA")),
                    TypSystemu = ETypSystemu.Egib,
                    KodTerytPowiatu = dr.GetString(dr.GetOrdinal("KOD_SYSTEMU")),
                    NazwaPowiatu = dr.IsDBNull(dr.GetOrdinal("NAZWA_LOKALIZACJI")) ? "" : dr.GetString(dr.GetOrdinal("NAZWA_LOKALIZACJI"))
                };
            }
        }
        /// <summary>
        /// Common fields only, with TypSystemu fixed to Nkw; reached through OdczytajSystem for
        /// TYP_ID 3.
        /// </summary>
        private static SystemNkw OdczytajSystemNkw(OracleDataReader dr)
        {
            using (DziennikRozszerzenia.DziennikMetody(Dziennik))
            {
                return new SystemNkw
                {
                    IdentyfikatorSystemu = new IdentyfikatorSystemu
                    {
                        IdentyfikatorSystemowy = dr.GetString(dr.GetOrdinal("KOD_SYSTEMU"))
                    },
                    NazwaSystemu = dr.GetString(dr.GetOrdinal("NAZWA")),
                    TypSystemu = ETypSystemu.Nkw
                };
            }
        }
        /// <summary>
        /// Common fields only, with TypSystemu fixed to Ksep; used by OdczytajSystem and
        /// PobierzSystemyKsep.
        /// </summary>
        private static SystemKsep OdczytajSystemKsep(OracleDataReader dr)
        {
            using (DziennikRozszerzenia.DziennikMetody(Dziennik))
            {
                return new SystemKsep
                {
                    IdentyfikatorSystemu = new IdentyfikatorSystemu
                    {
                        IdentyfikatorSystemowy = dr.GetString(dr.GetOrdinal("KOD_SYSTEMU"))
                    },
                    NazwaSystemu = dr.GetString(dr.GetOrdinal("NAZWA")),
                    TypSystemu = ETypSystemu.Ksep
                };
            }
        }
        /// <summary>
        /// Common fields only, with TypSystemu fixed to Prg; used by OdczytajSystem and
        /// PobierzSystemyPrg.
        /// </summary>
        private static SystemPrg OdczytajSystemPrg(OracleDataReader dr)
        {
            using (DziennikRozszerzenia.DziennikMetody(Dziennik))
            {
                return new SystemPrg
                {
                    IdentyfikatorSystemu = new IdentyfikatorSystemu
                    {
                        IdentyfikatorSystemowy = dr.GetString(dr.GetOrdinal("KOD_SYSTEMU"))
                    },
                    NazwaSystemu = dr.GetString(dr.GetOrdinal("NAZWA")),
                    TypSystemu = ETypSystemu.Prg
                };
            }
        }
        /// <summary>
        /// Common fields only, with TypSystemu fixed to Srp; reached through OdczytajSystem for
        /// TYP_ID 8.
        /// </summary>
        private static SystemSrp OdczytajSystemSrp(OracleDataReader dr)
        {
            using (DziennikRozszerzenia.DziennikMetody(Dziennik))
            {
                return new SystemSrp
                {
                    IdentyfikatorSystemu = new IdentyfikatorSystemu
                    {
                        IdentyfikatorSystemowy = dr.GetString(dr.GetOrdinal("KOD_SYSTEMU"))
                    },
                    NazwaSystemu = dr.GetString(dr.GetOrdinal("NAZWA")),
                    TypSystemu = ETypSystemu.Srp
                };
            }
        }
        /// <summary>
        /// Common fields only, with TypSystemu fixed to Teryt; reached through OdczytajSystem for
        /// TYP_ID 9.
        /// </summary>
        private static SystemTeryt OdczytajSystemTeryt(OracleDataReader dr)
        {
            using (DziennikRozszerzenia.DziennikMetody(Dziennik))
            {
                return new SystemTeryt
                {
                    IdentyfikatorSystemu = new IdentyfikatorSystemu
                    {
                        IdentyfikatorSystemowy = dr.GetString(dr.GetOrdinal("KOD_SYSTEMU"))
                    },
                    NazwaSystemu = dr.GetString(dr.GetOrdinal("NAZWA")),
                    TypSystemu = ETypSystemu.Teryt
                };
            }
        }
        /// <summary>
        /// Common fields only, with TypSystemu fixed to Regon; reached through OdczytajSystem for
        /// TYP_ID 10.
        /// </summary>
        private static SystemRegon OdczytajSystemRegon(OracleDataReader dr)
        {
            using (DziennikRozszerzenia.DziennikMetody(Dziennik))
            {
                return new SystemRegon
                {
                    IdentyfikatorSystemu = new IdentyfikatorSystemu
                    {
                        IdentyfikatorSystemowy = dr.GetString(dr.GetOrdinal("KOD_SYSTEMU"))
                    },
                    NazwaSystemu = dr.GetString(dr.GetOrdinal("NAZWA")),
                    TypSystemu = ETypSystemu.Regon
                };
            }
        }
        /// <summary>
        /// Like the EGIB reader, KOD_SYSTEMU doubles as the commune TERYT code and
        /// NAZWA_LOKALIZACJI, or an empty string when NULL, becomes the commune name; TypSystemu is
        /// fixed to Op.
        /// </summary>
        private static UrzadGminy OdczytajUrzadGminy(OracleDataReader dr)
        {
            using (DziennikRozszerzenia.DziennikMetody(Dziennik))
            {
                return new UrzadGminy
                {
                    IdentyfikatorSystemu = new IdentyfikatorSystemu
                    {
                        IdentyfikatorSystemowy = dr.GetString(dr.GetOrdinal("KOD_SYSTEMU"))
                    },
                    NazwaSystemu = dr.GetString(dr.GetOrdinal("NAZWA")),
                    TypSystemu = ETypSystemu.Op,
                    KodTerytGminy = dr.GetString(dr.GetOrdinal("KOD_SYSTEMU")),
                    NazwaGminy = dr.IsDBNull(dr.GetOrdinal("NAZWA_LOKALIZACJI")) ? "" : dr.GetString(dr.GetOrdinal("NAZWA_LOKALIZACJI"))
                };
            }
        }
        /// <summary>
        /// KOD_SYSTEMU doubles as the division code and NAZWA fills both NazwaSystemu and
        /// NazwaWydzialu, so the two names are equal; NAZWA_LOKALIZACJI, or an empty string when
        /// NULL, gives the town name.
        /// </summary>
        private static WydzialKsiagWieczystych OdczytajWydzialKsiagWieczystych(OracleDataReader dr)
        {
            using (DziennikRozszerzenia.DziennikMetody(Dziennik))
            {
                return new WydzialKsiagWieczystych
                {
                    IdentyfikatorSystemu = new IdentyfikatorSystemu
                    {
                        IdentyfikatorSystemowy = dr.GetString(dr.GetOrdinal("KOD_SYSTEMU"))
                    },
                    NazwaSystemu = dr.GetString(dr.GetOrdinal("NAZWA")),
                    TypSystemu = ETypSystemu.Wkw,
                    KodWydzialu = dr.GetString(dr.GetOrdinal("KOD_SYSTEMU")),
                    NazwaMiejscowosci = dr.IsDBNull(dr.GetOrdinal("NAZWA_LOKALIZACJI")) ? "" : dr.GetString(dr.GetOrdinal("NAZWA_LOKALIZACJI")),
                    NazwaWydzialu = dr.GetString(dr.GetOrdinal("NAZWA"))
                };
            }
        }
        /// <summary>
        /// Common fields only, with TypSystemu fixed to EPuap; reached through OdczytajSystem for
        /// TYP_ID 11.
        /// </summary>
        private static SystemEPuap OdczytajSystemEPuap(OracleDataReader dr)
        {
            using (DziennikRozszerzenia.DziennikMetody(Dziennik))
            {
                return new SystemEPuap
                {
                    IdentyfikatorSystemu = new IdentyfikatorSystemu
                    {
                        IdentyfikatorSystemowy = dr.GetString(dr.GetOrdinal("KOD_SYSTEMU"))
                    },
                    NazwaSystemu = dr.GetString(dr.GetOrdinal("NAZWA")),
                    TypSystemu = ETypSystemu.EPuap
                };
            }
        }
        /// <summary>
        /// Turns one SYSTEMY row into a System by picking the reader for its TYP_ID. Each numeric
        /// case must match the TYP_ID constant passed by the matching list method below (1 JALLANIA, 2
        /// EGIB, 4 KSEP, 5 UrzadGminy, 6 PRG, 7 WydzialKsiagWieczystych); changing a number in one
        /// place and not the other sends rows to the wrong reader.
        /// </summary>
        private static System OdczytajSystem(OracleDataReader dr)
        {
            // The using scope covers the whole switch, so the logging scope also ends when an
            // unknown type throws.
            using (DziennikRozszerzenia.DziennikMetody(Dziennik))
            {
                // TYP_ID is read as a 64-bit integer and compared with the literal cases, so any
                // value outside 1 to 16, including 0 and negatives, falls to default.
                long typId = dr.GetInt64(dr.GetOrdinal("TYP_ID"));
                // Declared as the base type so that every per-type reader, whatever its concrete
                // return type, can be assigned here.
                ZarejestrowanySystem system = null;

                // Example: a row with TYP_ID 5 goes to OdczytajUrzadGminy and yields TypSystemu Op
                // plus commune code and name, while TYP_ID 2 goes to the EGIB reader and also
                // fills the county fields.
                switch (typId)
                {
                    case 1: system = OdczytajSystemJallania(dr); break;
                    case 2: system = OdczytajSystemEgib(dr); break;
                    case 3: system = OdczytajSystemNkw(dr); break;
                    case 4: system = OdczytajSystemKsep(dr); break;
                    case 5: system = OdczytajUrzadGminy(dr); break;
                    case 6: system = OdczytajSystemPrg(dr); break;
                    case 7: system = OdczytajWydzialKsiagWieczystych(dr); break;
                    case 8: system = OdczytajSystemSrp(dr); break;
                    case 9: system = OdczytajSystemTeryt(dr); break;
                    case 10: system = OdczytajSystemRegon(dr); break;
                    case 11: system = OdczytajSystemEPuap(dr); break;
                    case 12: system = OdczytajSystemEmuia(dr); break;
                    case 13: system = OdczytajSystemCrfop(dr); break;
                    case 14: system = OdczytajSystemCbdoz(dr); break;
                    case 15: system = OdczytajSystemUs(dr); break;
                    case 16: system = OdczytajSystemNot(dr); break;

                    // An unknown TYP_ID aborts the read with NotSupportedException instead of
                    // returning a partial System, so a new type in the table needs a case and a
                    // reader here before PobierzSystem or PobierzSystemUzytkownika can return it.
                    default: throw new NotSupportedException();
                }

                // TOZSAMOSC_G2 and EPUAP_ID are read from the same row after the type-specific
                // reader has run; NULL in either becomes an empty string.
                return new System
                {
                    ZarejestrowanySystem = system,
                    TozsamoscG2 = dr.IsDBNull(dr.GetOrdinal("TOZSAMOSC_G2")) ? "" : dr.GetString(dr.GetOrdinal("TOZSAMOSC_G2")),
                    EPuap = dr.IsDBNull(dr.GetOrdinal("EPUAP_ID")) ? "" : dr.GetString(dr.GetOrdinal("EPUAP_ID"))
                };
            }
        }
        /// <summary>
        /// Common fields with TypSystemu fixed to Not, for TYP_ID 16. This and the next four
        /// readers declare ZarejestrowanySystem as their return type but fill fields the same way
        /// as the readers above.
        /// </summary>
        private static ZarejestrowanySystem OdczytajSystemNot(OracleDataReader dr)
        {
            using (DziennikRozszerzenia.DziennikMetody(Dziennik))
            {
                return new SystemNot
                {
                    IdentyfikatorSystemu = new IdentyfikatorSystemu
                    {
                        IdentyfikatorSystemowy = dr.GetString(dr.GetOrdinal("KOD_SYSTEMU"))
                    },
                    NazwaSystemu = dr.GetString(dr.GetOrdinal("NAZWA")),
                    TypSystemu = ETypSystemu.Not
                };
            }
        }

        /// <summary>
        /// Common fields only, with TypSystemu fixed to Us; reached through OdczytajSystem for
        /// TYP_ID 15.
        /// </summary>
        private static ZarejestrowanySystem OdczytajSystemUs(OracleDataReader dr)
        {
            using (DziennikRozszerzenia.DziennikMetody(Dziennik))
            {
                return new SystemUs
                {
                    IdentyfikatorSystemu = new IdentyfikatorSystemu
                    {
                        IdentyfikatorSystemowy = dr.GetString(dr.GetOrdinal("KOD_SYSTEMU"))
                    },
                    NazwaSystemu = dr.GetString(dr.GetOrdinal("NAZWA")),
                    TypSystemu = ETypSystemu.Us
                };
            }
        }

        /// <summary>
        /// Common fields only, with TypSystemu fixed to Cbdoz; reached through OdczytajSystem for
        /// TYP_ID 14.
        /// </summary>
        private static ZarejestrowanySystem OdczytajSystemCbdoz(OracleDataReader dr)
        {
            using (DziennikRozszerzenia.DziennikMetody(Dziennik))
            {
                return new SystemCbdoz
                {
                    IdentyfikatorSystemu = new IdentyfikatorSystemu
                    {
                        IdentyfikatorSystemowy = dr.GetString(dr.GetOrdinal("KOD_SYSTEMU"))
                    },
                    NazwaSystemu = dr.GetString(dr.GetOrdinal("NAZWA")),
                    TypSystemu = ETypSystemu.Cbdoz
                };
            }
        }

        /// <summary>
        /// Common fields only, with TypSystemu fixed to Crfop; reached through OdczytajSystem for
        /// TYP_ID 13.
        /// </summary>
        private static ZarejestrowanySystem OdczytajSystemCrfop(OracleDataReader dr)
        {
            using (DziennikRozszerzenia.DziennikMetody(Dziennik))
            {
                return new SystemCrfop
                {
                    IdentyfikatorSystemu = new IdentyfikatorSystemu
                    {
                        IdentyfikatorSystemowy = dr.GetString(dr.GetOrdinal("KOD_SYSTEMU"))
                    },
                    NazwaSystemu = dr.GetString(dr.GetOrdinal("NAZWA")),
                    TypSystemu = ETypSystemu.Crfop
                };
            }
        }

        /// <summary>
        /// Common fields only, with TypSystemu fixed to Emuia; reached through OdczytajSystem for
        /// TYP_ID 12.
        /// </summary>
        private static ZarejestrowanySystem OdczytajSystemEmuia(OracleDataReader dr)
        {
            using (DziennikRozszerzenia.DziennikMetody(Dziennik))
            {
                return new SystemEmuia
                {
                    IdentyfikatorSystemu = new IdentyfikatorSystemu
                    {
                        IdentyfikatorSystemowy = dr.GetString(dr.GetOrdinal("KOD_SYSTEMU"))
                    },
                    NazwaSystemu = dr.GetString(dr.GetOrdinal("NAZWA")),
                    TypSystemu = ETypSystemu.Emuia
                };
            }
        }


        /// <summary>
        /// Builds the optional tail of a WHERE clause that already holds TYP_ID = :P0, so every
        /// non-empty result starts with a space and AND. A null flag means no condition on that
        /// column, true asks for IS NOT NULL and false for IS NULL. When both flags are set they
        /// are joined with OR, so (true, true) gives " AND (EPUAP_ID IS NOT NULL OR TOZSAMOSC_G2 IS
        /// NOT NULL)" and keeps rows having either identifier, not necessarily both.
        /// </summary>
        private static String DodajFiltrEpuapG2(bool? czyEPuap, bool? czyTozsamoscG2)
        {
            // Both flags null leave the filter empty, so the query then restricts only by TYP_ID.
            String filtr = "";
            if (czyEPuap != null)
            {
                // Example: (false, null) yields " AND EPUAP_ID IS NULL", and (null, true) falls to
                // the else-if below and yields " AND TOZSAMOSC_G2 IS NOT NULL". Only fixed text is
                // appended; the flags just choose which fragments are used.
                if (czyTozsamoscG2 != null)
                    filtr = " AND (EPUAP_ID IS " + ((bool)czyEPuap ? "NOT NULL" : "NULL") + " OR TOZSAMOSC_G2 IS " + ((bool)czyTozsamoscG2 ? "NOT NULL" : "NULL") + ")";
                else
                    filtr = " AND EPUAP_ID IS " + ((bool)czyEPuap ? "NOT NULL" : "NULL");
            }
            else if (czyTozsamoscG2 != null)
                filtr = " AND TOZSAMOSC_G2 IS " + ((bool)czyTozsamoscG2 ? "NOT NULL" : "NULL");

            return filtr;
        }


        /// <summary>
        /// Lists EGIB systems, TYP_ID 2. With the default flags only rows with an EPUAP_ID or a
        /// TOZSAMOSC_G2 are returned; passing null for both returns every EGIB row.
        /// </summary>
        public static List<SystemEgib> PobierzSystemyEgib(global::JALLANIA.Wspolne.BazaDanych.Klient.Polaczenie.KontekstPolaczenia kontekst, bool? czyEPuap = true, bool? czyTozsamoscG2 = true)
        {
            using (DziennikRozszerzenia.DziennikMetody(Dziennik))
            {
                return global::JALLANIA.Wspolne.BazaDanych.Klient.Polaczenie.Pobierz(kontekst, new global::JALLANIA.Wspolne.BazaDanych.Klient.Polaczenie.DanePobrania<List<SystemEgib>>
                {
                    // The filter is appended to the SQL text, while the type number still goes
                    // through :P0.
                    TypZapytania = global::JALLANIA.Wspolne.BazaDanych.Klient.Polaczenie.TypZapytania.Tekst,
                    Zapytanie = "SELECT * FROM SYSTEMY WHERE TYP_ID = :P0" + DodajFiltrEpuapG2(czyEPuap, czyTozsamoscG2),
                    TworzenieParametrowZapytania = () => global::JALLANIA.Wspolne.BazaDanych.Klient.Polaczenie.DaneWykonania.UtworzParametry<Object>(2),
                    ObslugaWynikowZapytania = dr => global::JALLANIA.Wspolne.BazaDanych.Klient.Polaczenie.OdczytajListeRekordowBazy(dr, OdczytajSystemEgib)
                });
            }
        }
        /// <summary>
        /// Lists JALLANIA systems, TYP_ID 1, with no identifier filter.
        /// </summary>
        public static List<SystemJallania> PobierzSystemyJallania(global::JALLANIA.Wspolne.BazaDanych.Klient.Polaczenie.KontekstPolaczenia kontekst)
        {
            using (DziennikRozszerzenia.DziennikMetody(Dziennik))
            {
                return global::JALLANIA.Wspolne.BazaDanych.Klient.Polaczenie.Pobierz(kontekst, new global::JALLANIA.Wspolne.BazaDanych.Klient.Polaczenie.DanePobrania<List<SystemJallania>>
                {
                    TypZapytania = global::JALLANIA.Wspolne.BazaDanych.Klient.Polaczenie.TypZapytania.Tekst,
                    Zapytanie = "SELECT * FROM SYSTEMY WHERE TYP_ID = :P0",
                    TworzenieParametrowZapytania = () => global::JALLANIA.Wspolne.BazaDanych.Klient.Polaczenie.DaneWykonania.UtworzParametry<Object>(1),
                    ObslugaWynikowZapytania = dr => global::JALLANIA.Wspolne.BazaDanych.Klient.Polaczenie.OdczytajListeRekordowBazy(dr, OdczytajSystemJallania)
                });
            }
        }
        /// <summary>
        /// Lists KSEP systems, TYP_ID 4, with no identifier filter.
        /// </summary>
        public static List<SystemKsep> PobierzSystemyKsep(global::JALLANIA.Wspolne.BazaDanych.Klient.Polaczenie.KontekstPolaczenia kontekst)
        {
            using (DziennikRozszerzenia.DziennikMetody(Dziennik))
            {
                return global::JALLANIA.Wspolne.BazaDanych.Klient.Polaczenie.Pobierz(kontekst, new global::JALLANIA.Wspolne.BazaDanych.Klient.Polaczenie.DanePobrania<List<SystemKsep>>
                {
                    TypZapytania = global::JALLANIA.Wspolne.BazaDanych.Klient.Polaczenie.TypZapytania.Tekst,
                    Zapytanie = "SELECT * FROM SYSTEMY WHERE TYP_ID = :P0",
                    TworzenieParametrowZapytania = () => global::JALLANIA.Wspolne.BazaDanych.Klient.Polaczenie.DaneWykonania.UtworzParametry<Object>(4),
                    ObslugaWynikowZapytania = dr => global::JALLANIA.Wspolne.BazaDanych.Klient.Polaczenie.OdczytajListeRekordowBazy(dr, OdczytajSystemKsep)
                });
            }
        }
        /// <summary>
        /// Lists PRG systems, TYP_ID 6, with no identifier filter.
        /// </summary>
        public static List<SystemPrg> PobierzSystemyPrg(global::JALLANIA.Wspolne.BazaDanych.Klient.Polaczenie.KontekstPolaczenia kontekst)
        {
            using (DziennikRozszerzenia.DziennikMetody(Dziennik))
            {
                return global::JALLANIA.Wspolne.BazaDanych.Klient.Polaczenie.Pobierz(kontekst, new global::JALLANIA.Wspolne.BazaDanych.Klient.Polaczenie.DanePobrania<List<SystemPrg>>
                {
                    TypZapytania = global::JALLANIA.Wspolne.BazaDanych.Klient.Polaczenie.TypZapytania.Tekst,
                    Zapytanie = "SELECT * FROM SYSTEMY WHERE TYP_ID = :P0",
                    TworzenieParametrowZapytania = () => global::JALLANIA.Wspolne.BazaDanych.Klient.Polaczenie.DaneWykonania.UtworzParametry<Object>(6),
                    ObslugaWynikowZapytania = dr => global::JALLANIA.Wspolne.BazaDanych.Klient.Polaczenie.OdczytajListeRekordowBazy(dr, OdczytajSystemPrg)
                });
            }
        }
        /// <summary>
        /// Lists communal offices, TYP_ID 5, applying the same optional identifier filter and
        /// defaults as PobierzSystemyEgib.
        /// </summary>
        public static List<UrzadGminy> PobierzUrzedyGminy(global::JALLANIA.Wspolne.BazaDanych.Klient.Polaczenie.KontekstPolaczenia kontekst, bool? czyEPuap = true, bool? czyTozsamoscG2 = true)
        {
            using (DziennikRozszerzenia.DziennikMetody(Dziennik))
            {
                return global::JALLANIA.Wspolne.BazaDanych.Klient.Polaczenie.Pobierz(kontekst, new global::JALLANIA.Wspolne.BazaDanych.Klient.Polaczenie.DanePobrania<List<UrzadGminy>>
                {
                    TypZapytania = global::JALLANIA.Wspolne.BazaDanych.Klient.Polaczenie.TypZapytania.Tekst,
                    Zapytanie = "SELECT * FROM SYSTEMY WHERE TYP_ID = :P0" + DodajFiltrEpuapG2(czyEPuap, czyTozsamoscG2),
                    TworzenieParametrowZapytania = () => global::JALLANIA.Wspolne.BazaDanych.Klient.Polaczenie.DaneWykonania.UtworzParametry<Object>(5),
                    ObslugaWynikowZapytania = dr => global::JALLANIA.Wspolne.BazaDanych.Klient.Polaczenie.OdczytajListeRekordowBazy(dr, OdczytajUrzadGminy)
                });
            }
        }
        /// <summary>
        /// Lists land-register divisions, TYP_ID 7, with no identifier filter; each row goes
        /// through OdczytajWydzialKsiagWieczystych.
        /// </summary>
        public static List<WydzialKsiagWieczystych> PobierzWydzialyKsiagWieczystych(global::JALLANIA.Wspolne.BazaDanych.Klient.Polaczenie.KontekstPolaczenia kontekst)
        {
            using (DziennikRozszerzenia.DziennikMetody(Dziennik))
            {
                return global::JALLANIA.Wspolne.BazaDanych.Klient.Polaczenie.Pobierz(kontekst, new global::JALLANIA.Wspolne.BazaDanych.Klient.Polaczenie.DanePobrania<List<WydzialKsiagWieczystych>>
                {
                    TypZapytania = global::JALLANIA.Wspolne.BazaDanych.Klient.Polaczenie.TypZapytania.Tekst,
                    Zapytanie = "SELECT * FROM SYSTEMY WHERE TYP_ID = :P0",
                    TworzenieParametrowZapytania = () => global::JALLANIA.Wspolne.BazaDanych.Klient.Polaczenie.DaneWykonania.UtworzParametry<Object>(7),
                    ObslugaWynikowZapytania = dr => global::JALLANIA.Wspolne.BazaDanych.Klient.Polaczenie.OdczytajListeRekordowBazy(dr, OdczytajWydzialKsiagWieczystych)
                });
            }
        }
        /// <summary>
        /// Fetches one system by KOD_SYSTEMU and maps it through OdczytajSystem, so the row's
        /// TYP_ID decides the concrete type and an unsupported TYP_ID throws NotSupportedException.
        /// </summary>
        public static System PobierzSystem(global::JALLANIA.Wspolne.BazaDanych.Klient.Polaczenie.KontekstPolaczenia kontekst, string identyfikatorSystemu)
        {
            using (DziennikRozszerzenia.DziennikMetody(Dziennik))
            {
                return global::JALLANIA.Wspolne.BazaDanych.Klient.Polaczenie.Pobierz(kontekst, new global::JALLANIA.Wspolne.BazaDanych.Klient.Polaczenie.DanePobrania<System>()
                {
                    TypZapytania = global::JALLANIA.Wspolne.BazaDanych.Klient.Polaczenie.TypZapytania.Tekst,
                    Zapytanie = "SELECT * FROM SYSTEMY WHERE KOD_SYSTEMU = :P0",
                    TworzenieParametrowZapytania = () => global::JALLANIA.Wspolne.BazaDanych.Klient.Polaczenie.DaneWykonania.UtworzParametry((Object)identyfikatorSystemu),
                    ObslugaWynikowZapytania = dr => global::JALLANIA.Wspolne.BazaDanych.Klient.Polaczenie.OdczytajRekordBazy(dr, OdczytajSystem)
                });
            }
        }

        /// <summary>
        /// Same mapping as PobierzSystem, but the row is selected by TOZSAMOSC_G2, so userName must
        /// equal that column's stored value.
        /// </summary>
        public static System PobierzSystemUzytkownika(global::JALLANIA.Wspolne.BazaDanych.Klient.Polaczenie.KontekstPolaczenia kontekst, String userName)
        {
            using (DziennikRozszerzenia.DziennikMetody(Dziennik))
            {
                return global::JALLANIA.Wspolne.BazaDanych.Klient.Polaczenie.Pobierz(kontekst, new global::JALLANIA.Wspolne.BazaDanych.Klient.Polaczenie.DanePobrania<System>()
                {
                    TypZapytania = global::JALLANIA.Wspolne.BazaDanych.Klient.Polaczenie.TypZapytania.Tekst,
                    Zapytanie = "SELECT * FROM SYSTEMY WHERE TOZSAMOSC_G2 = :P0",
                    TworzenieParametrowZapytania = () => global::JALLANIA.Wspolne.BazaDanych.Klient.Polaczenie.DaneWykonania.UtworzParametry((Object)userName),
                    ObslugaWynikowZapytania = dr => global::JALLANIA.Wspolne.BazaDanych.Klient.Polaczenie.OdczytajRekordBazy(dr, OdczytajSystem)
                });
            }
        }
    }
}
