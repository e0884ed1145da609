using JALLANIA.Wspolne.BazaDanych.Klient;
using static JALLANIA.Wspolne.BazaDanych.Klient.Polaczenie;
using Oracle.DataAccess.Client;
using System;

namespace Pelrenor.JALLANIA.Broker.BazaDanych.Schematy.Systemowe.SYS_DS01
{
    /// <summary>
    /// Klasa opisuj훳ca tabel휋 ZAS_SZABLON_WERYFIKACJI.
    /// </summary>
    public class SzablonWeryfikacji
    {
        /// <summary>
        /// Pobiera identyfikator szablonu.
        /// </summary>
        public long Id
        {
            get;
            private set;
        }

        /// <summary>
        /// Pobiera lub ustawia nazw휋 szablonu.
        /// </summary>
        public string Nazwa
        {
            get;
            set;
        }

        /// <summary>
        /// Pobiera lub ustawia wersj휋 szablonu.
        /// </summary>
        public string Wersja
        {
            // The version is kept as a string and matched by exact string equality in the lookup.
            get;
            set;
        }

        /// <summary>
        /// WERSJA is cast directly, so a NULL version in the table would make reading throw.
        /// </summary>
        private static SzablonWeryfikacji OdczytajSzablonWeryfikacji(OracleDataReader dr)
        {
            return new SzablonWeryfikacji
            {
                Id = Convert.ToInt64(dr["ID"]),
                Nazwa = (string)dr["NAZWA"],
                Wersja = (string)dr["WERSJA"]
            };
        }

        /// <summary>
        /// Pobiera szablon weryfikacji wyznaczony przez nazw휋 i wersje.
        /// </summary>
        /// <param name="nazwa">Nazwa szablonu weryfikacji.</param>
        /// <param name="wersja">Wersja szablonu weryfikacji.</param>
        /// <param name="kontekstPolaczenia">Kontekst po쓰czenia z baz훳 danych w ramach transakcji.</param>
        /// <returns>Szablon weryfikacji.</returns>
        public static SzablonWeryfikacji PobierzSzablonWeryfikacji(string nazwa, string wersja, KontekstPolaczenia kontekstPolaczenia)
        {
            // A template is identified by name and version together. Each new version is a
            // separate row with its own Id.
            return Polaczenie.Pobierz(kontekstPolaczenia, new DanePobrania<SzablonWeryfikacji>
            {
                Zapytanie = @"
SELECT * FROM ZAS_SZABLON_WERYFIKACJI
 WHERE NAZWA = :P0 AND WERSJA= :P1",
                TworzenieParametrowZapytania = () => DaneWykonania.UtworzParametry<object>(nazwa, wersja),
                ObslugaWynikowZapytania = dr => Polaczenie.OdczytajRekordBazy(dr, OdczytajSzablonWeryfikacji)
            });
        }

        /// <summary>
        /// Dodaje do bazy danych informacje o szablonie weryfikacji.
        /// </summary>
        /// <param name="szablonWeryfikacji">Informacje o szablonie weryfikacji.</param>
        /// <param name="kontekstPolaczenia">Kontekst po쓰czenia z baz훳 danych w ramach transakcji.</param>
        public static void DodajSzablonWeryfikacji(SzablonWeryfikacji szablonWeryfikacji, KontekstPolaczenia kontekstPolaczenia)
        {
            // The generated ID comes back through this ReturnValue parameter. It is bound last to
            // match :P2 in RETURNING.
            OracleParameter parametrId = new OracleParameter("P2", OracleDbType.Decimal, System.Data.ParameterDirection.ReturnValue);
            Polaczenie.Wykonaj(kontekstPolaczenia, new DaneWykonania
            {
                Zapytanie = @"
INSERT INTO ZAS_SZABLON_WERYFIKACJI (ID, NAZWA, WERSJA)
VALUES (ZAS_SZABLON_WERYFIKACJI_SEQ.nextval, :P0, :P1)
RETURNING ID INTO :P2",
                TworzenieParametrowZapytania = () => new[]
                {
                    new OracleParameter("P0", szablonWeryfikacji.Nazwa),
                    new OracleParameter("P1", szablonWeryfikacji.Wersja),
                    parametrId
                }
            });
            // Id is assigned only here and in the reader, because its setter is private.
            szablonWeryfikacji.Id = ((Oracle.DataAccess.Types.OracleDecimal)parametrId.Value).ToInt64();
        }
    }
}
