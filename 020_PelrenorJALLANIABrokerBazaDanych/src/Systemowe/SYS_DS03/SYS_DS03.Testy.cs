using JALLANIA.Wspolne.BazaDanych.Klient;
using static JALLANIA.Wspolne.BazaDanych.Klient.Polaczenie;
using System;
using System.Collections.Generic;

namespace Pelrenor.JALLANIA.Broker.BazaDanych.Schematy.Systemowe.SYS_DS03
{
    /// <summary>
    /// Metody na potrzeby automatycznych testów.
    /// </summary>
    public class Testy
    {
        /// <summary>
        /// Uruchomienie procedury tworzenia danych testowych.
        /// </summary>
        /// <param name="kontekst">Kontekst połączenia</param>
        public static void UtworzDaneTestowe(KontekstPolaczenia kontekst)
        {
            // Runs a stored procedure with no parameters; any database error surfaces from
            // Wykonaj.
            Polaczenie.Wykonaj(kontekst, new DaneWykonania
            {
                TypZapytania = TypZapytania.Procedura,
                Zapytanie = @"SYS_DS03.testy.Utworz_dane_testowe"
            });
        }

        /// <summary>
        /// Uruchomienie procedury usuwania danych testowych.
        /// </summary>
        /// <param name="kontekst">Kontekst połączenia</param>
        public static void UsunDaneTestowe(KontekstPolaczenia kontekst)
        {
            // Counterpart of UtworzDaneTestowe; the procedure name alone decides what is removed.
            Polaczenie.Wykonaj(kontekst, new DaneWykonania
            {
                TypZapytania = TypZapytania.Procedura,
                Zapytanie = @"SYS_DS03.testy.Usun_dane_testowe"
            });
        }

        /// <summary>
        /// Usunięcie zawiadomienia testowego.
        /// </summary>
        /// <param name="kontekst">Kontekst połączenia</param>
        /// <param name="idZawiadomienia">Identyfikator zawiadomienia</param>
        public static void UsunZawiadomienieTestowe(KontekstPolaczenia kontekst,
                                                    Int64 idZawiadomienia)
        {
            // The single value becomes positional parameter P0, so the procedure must take the
            // notice ID as its first argument.
            Polaczenie.Wykonaj(kontekst, new DaneWykonania
            {
                TypZapytania = TypZapytania.Procedura,
                Zapytanie = @"SYS_DS03.testy.Usun_zawiadomienie_testowe",
                TworzenieParametrowZapytania = () => DaneWykonania.UtworzParametry(idZawiadomienia),
            });
        }

        /// <summary>
        /// Usunięcie wszystkich zawiadomień w schemacie.
        /// </summary>
        /// <param name="kontekst">Kontekst połączenia</param>
        public static void UsunWszystkieZawiadomienia(KontekstPolaczenia kontekst)
        {
            // Clears notices for the whole schema, not only test ones; run it only against a test
            // database.
            Polaczenie.Wykonaj(kontekst, new DaneWykonania
            {
                TypZapytania = TypZapytania.Procedura,
                Zapytanie = @"SYS_DS03.testy.Usun_wszystkie_zawiadomienia"
            });
        }

        /// <summary>
        /// Usunięcie wszystkich zleceń w schemacie.
        /// </summary>
        /// <param name="kontekst">Kontekst połączenia</param>
        public static void UsunWszystkieZlecenia(KontekstPolaczenia kontekst)
        {
            // Clears every order in the schema, with the same scope as the notice clean-up above.
            Polaczenie.Wykonaj(kontekst, new DaneWykonania
            {
                TypZapytania = TypZapytania.Procedura,
                Zapytanie = @"SYS_DS03.testy.Usun_wszystkie_zlecenia"
            });
        }

        /// <summary>
        /// Pobranie identyfikatorów zawiadomień różnicowych
        /// (o numerze kolejnym większym niż 1).
        /// </summary>
        /// <param name="kontekstPolaczenia">Kontekst połączenia</param>
        /// <returns>Lista identyfikatorów zawiadomień</returns>
        public static List<Int64> PobierzZawiadomieniaRoznicowe(KontekstPolaczenia kontekstPolaczenia)
        {
            // Follow-up notices are those with NUMER_KOLEJNY above 1 and type Egib2Jallania; the first
            // notice in a sequence is excluded.
            return Polaczenie.Pobierz(kontekstPolaczenia, new DanePobrania<List<Int64>>
            {
                TypZapytania = TypZapytania.Tekst,
                Zapytanie = @"SELECT ID FROM ZAWIADOMIENIA WHERE NUMER_KOLEJNY>1 AND TYP='Egib2Jallania'",
                ObslugaWynikowZapytania = dr =>
                {
                    // The rows are read by hand because only one column is needed; no matches
                    // returns an empty list, never null.
                    var lista = new List<Int64>();
                    while (dr.Read())
                    {
                        // Column 0 is ID, the only selected column.
                        lista.Add(dr.GetInt64(0));
                    }
                    return lista;
                }
            });
        }
    }
}
