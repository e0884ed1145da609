using JALLANIA.Wspolne.BazaDanych.Klient;
using static JALLANIA.Wspolne.BazaDanych.Klient.Polaczenie;
using Oracle.DataAccess.Client;
using System;

namespace Pelrenor.JALLANIA.Broker.BazaDanych.Schematy.Systemowe.SYS_DS01
{
    /// <summary>
    /// Klasa opisuj훳ca tabel휋 ZAS_KATEGORIA_WERYFIKACJI.
    /// </summary>
    public class KategoriaWeryfikacji
    {
        /// <summary>
        /// Pobiera identyfikator kategorii weryfikacji.
        /// </summary>
        public long Id
        {
            get;
            private set;
        }

        /// <summary>
        /// Pobiera lub ustawia kod kategorii weryfikacji.
        /// </summary>
        public string Kod
        {
            get;
            set;
        }

        /// <summary>
        /// Pobiera lub ustawia identyfikator szablonu powi훳zanego z kategori훳 weryfikacji.
        /// </summary>
        public long SzablonId
        {
            get;
            set;
        }

        /// <summary>
        /// Pobiera lub ustawia nazw휋 kategorii weryfikacji.
        /// </summary>
        public string Nazwa
        {
            get;
            set;
        }

        /// <summary>
        /// Zapisuje w bazie danych informacje o kategorii weryfikacji. 
        /// </summary>
        /// <param name="kontekstPolaczenia">Kontekst po쓰czenia z baz훳 danych w ramach transakcji.</param>
        public void Zapisz(KontekstPolaczenia kontekstPolaczenia)
        {
            // Only NAZWA is updated. Kod and SzablonId are not written back, so changing them in
            // memory has no effect on the row. The row is matched by Id, which is set only by a
            // read or an insert.
            Polaczenie.Wykonaj(kontekstPolaczenia, new DaneWykonania
            {
                Zapytanie = @"
UPDATE ZAS_KATEGORIA_WERYFIKACJI
SET NAZWA = :P0
WHERE ID = :P1",
                TworzenieParametrowZapytania = () => DaneWykonania.UtworzParametry<object>(
                    Nazwa,
                    Id
                )
            });
        }

        /// <summary>
        /// A NULL in KOD or NAZWA would make the string cast throw, and a NULL in ID or SZABLON_ID
        /// would make Convert throw. This reader assumes those columns are filled.
        /// </summary>
        private static KategoriaWeryfikacji OdczytajKategorieWeryfikacji(OracleDataReader dr)
        {
            return new KategoriaWeryfikacji
            {
                Id = Convert.ToInt64(dr["ID"]),
                Kod = (string)dr["KOD"],
                SzablonId = Convert.ToInt64(dr["SZABLON_ID"]),
                Nazwa = (string)dr["NAZWA"]
            };
        }

        /// <summary>
        /// Pobiera kategori휋 weryfikacji wyznaczon훳 przez kod i szablon.
        /// </summary>
        /// <param name="kod">Kod kategorii weryfikacji.</param>
        /// <param name="szablonId">Identyfikator szablonu.</param>
        /// <param name="kontekstPolaczenia">Kontekst po쓰czenia z baz훳 danych w ramach transakcji.</param>
        /// <returns>Kategoria weryfikacji.</returns>
        public static KategoriaWeryfikacji PobierzKategorieWeryfikacji(string kod, long szablonId, KontekstPolaczenia kontekstPolaczenia)
        {
            // Looks up a category by the pair (KOD, SZABLON_ID), so the same code may appear under
            // different templates. The result depends on how OdczytajRekordBazy handles zero rows
            // or several rows.
            return Polaczenie.Pobierz(kontekstPolaczenia, new DanePobrania<KategoriaWeryfikacji>
            {
                Zapytanie = @"
SELECT * FROM ZAS_KATEGORIA_WERYFIKACJI
 WHERE KOD = :P0 AND SZABLON_ID = :P1",
                TworzenieParametrowZapytania = () => DaneWykonania.UtworzParametry<object>(
                    kod,
                    szablonId
                ),
                ObslugaWynikowZapytania = dr => Polaczenie.OdczytajRekordBazy(dr, OdczytajKategorieWeryfikacji)
            });
        }

        /// <summary>
        /// Dodaje do bazy danych informacje o kategorii weryfikacji.
        /// </summary>
        /// <param name="kategoriaWeryfikacji">Informacje o kategorii weryfikacji.</param>
        /// <param name="kontekstPolaczenia">Kontekst po쓰czenia z baz훳 danych w ramach transakcji.</param>
        public static void DodajKategorieWeryfikacji(KategoriaWeryfikacji kategoriaWeryfikacji, KontekstPolaczenia kontekstPolaczenia)
        {
            // The parameter is created outside the factory lambda so that the same object can be
            // read after execution to get the generated ID.
            OracleParameter parametrId = new OracleParameter(":P3", OracleDbType.Decimal, System.Data.ParameterDirection.ReturnValue);
            Polaczenie.Wykonaj(kontekstPolaczenia, new DaneWykonania
            {
                Zapytanie = @"
INSERT INTO ZAS_KATEGORIA_WERYFIKACJI (ID, KOD, SZABLON_ID, NAZWA)
VALUES (ZAS_KATEGORIA_WERYFIKACJI_SEQ.nextval, :P0, :P1, :P2)
RETURNING ID INTO :P3",
                TworzenieParametrowZapytania = () => new[]
                {
                    new OracleParameter("P0", kategoriaWeryfikacji.Kod),
                    new OracleParameter("P1", kategoriaWeryfikacji.SzablonId),
                    new OracleParameter("P2", kategoriaWeryfikacji.Nazwa),
                    parametrId
                }
            });
            // The sequence value comes back only through the ReturnValue parameter of the
            // RETURNING clause, so Id is set after the statement runs and stays at its old value
            // if execution throws.
            kategoriaWeryfikacji.Id = ((Oracle.DataAccess.Types.OracleDecimal)parametrId.Value).ToInt64();
        }
    }
}
