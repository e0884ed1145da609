using JALLANIA.Wspolne.BazaDanych.Klient;
using static JALLANIA.Wspolne.BazaDanych.Klient.Polaczenie;
using Oracle.DataAccess.Client;
using System;

namespace Pelrenor.JALLANIA.Broker.BazaDanych.Schematy.Systemowe.SYS_DS01
{
    /// <summary>
    /// Klasa opisuj훳ca tabel휋 ZAS_RODZAJ_WERYFIKACJI.
    /// </summary>
    public class RodzajWeryfikacji
    {
        /// <summary>
        /// Pobiera identyfikator rodzaju weryfikacji.
        /// </summary>
        public long Id
        {
            get;
            private set;
        }

        /// <summary>
        /// Pobiera lub ustawia kod rodzaju weryfikacji.
        /// </summary>
        public string Kod
        {
            get;
            set;
        }

        /// <summary>
        /// Pobiera lub ustawia identyfikator kategorii weryfikacji.
        /// </summary>
        public long KategoriaWeryfikacjiId
        {
            get;
            set;
        }

        /// <summary>
        /// Pobiera lub ustawia identyfikator grupy weryfikacji.
        /// </summary>
        public long? GrupaWeryfikacjiId
        {
            // This is nullable because a kind does not have to belong to a group.
            get;
            set;
        }

        /// <summary>
        /// Pobiera lub ustawia nazw휋 rodzaju weryfikacji.
        /// </summary>
        public string Nazwa
        {
            get;
            set;
        }

        /// <summary>
        /// Zapisuje w bazie danych informacje o rodzaju weryfikacji. 
        /// </summary>
        /// <param name="kontekstPolaczenia">Kontekst po쓰czenia z baz훳 danych w ramach transakcji.</param>
        public void Zapisz(KontekstPolaczenia kontekstPolaczenia)
        {
            // The update writes NAZWA and GRUPA_WERYFIKACJI_ID, and a null GrupaWeryfikacjiId is
            // passed as a nullable value. Kod and KategoriaWeryfikacjiId are never updated.
            Polaczenie.Wykonaj(kontekstPolaczenia, new DaneWykonania
            {
                Zapytanie = @"
UPDATE ZAS_RODZAJ_WERYFIKACJI
SET NAZWA = :P0, GRUPA_WERYFIKACJI_ID = :P1
WHERE ID = :P2",
                TworzenieParametrowZapytania = () => DaneWykonania.UtworzParametry<object>(
                    Nazwa,
                    GrupaWeryfikacjiId,
                    Id
                )
            });
        }

        /// <summary>
        /// GRUPA_WERYFIKACJI_ID is the only column checked for DBNull, which matches the nullable
        /// property. The other columns must be non-NULL or the conversion throws.
        /// </summary>
        private static RodzajWeryfikacji OdczytajRodzajWeryfikacji(OracleDataReader dr)
        {
            return new RodzajWeryfikacji
            {
                Id = Convert.ToInt64(dr["ID"]),
                Kod = (string)dr["KOD"],
                KategoriaWeryfikacjiId = Convert.ToInt64(dr["KATEGORIA_WERYFIKACJI_ID"]),
                GrupaWeryfikacjiId = dr.IsDBNull(dr.GetOrdinal("GRUPA_WERYFIKACJI_ID")) ? (long?)null : Convert.ToInt64(dr["GRUPA_WERYFIKACJI_ID"]),
                Nazwa = (string)dr["NAZWA"]
            };
        }

        /// <summary>
        /// Pobiera rodzaj weryfikacji wyznaczon훳 przez kod i kategori휋.
        /// </summary>
        /// <param name="kod">Kod rodzaju weryfikacji.</param>
        /// <param name="kategoriaWeryfikacjiId">Identyfikator kategorii.</param>
        /// <param name="kontekstPolaczenia">Kontekst po쓰czenia z baz훳 danych w ramach transakcji.</param>
        /// <returns>Rodzaj weryfikacji.</returns>
        public static RodzajWeryfikacji PobierzRodzajWeryfikacji(string kod, long kategoriaWeryfikacjiId, KontekstPolaczenia kontekstPolaczenia)
        {
            // The lookup key is (KOD, KATEGORIA_WERYFIKACJI_ID), so the same code can exist in
            // several categories.
            return Polaczenie.Pobierz(kontekstPolaczenia, new DanePobrania<RodzajWeryfikacji>
            {
                Zapytanie = @"
SELECT * FROM ZAS_RODZAJ_WERYFIKACJI
 WHERE KOD = :P0 AND KATEGORIA_WERYFIKACJI_ID = :P1",
                TworzenieParametrowZapytania = () => DaneWykonania.UtworzParametry<object>(
                    kod,
                    kategoriaWeryfikacjiId
                ),
                ObslugaWynikowZapytania = dr => Polaczenie.OdczytajRekordBazy(dr, OdczytajRodzajWeryfikacji)
            });
        }

        /// <summary>
        /// Dodaje do bazy danych informacje o rodzaju weryfikacji.
        /// </summary>
        /// <param name="rodzajWeryfikacji">Informacje o rodzaju weryfikacji.</param>
        /// <param name="kontekstPolaczenia">Kontekst po쓰czenia z baz훳 danych w ramach transakcji.</param>
        public static void DodajRodzajWeryfikacji(RodzajWeryfikacji rodzajWeryfikacji, KontekstPolaczenia kontekstPolaczenia)
        {
            // The output parameter is shared between the lambda and the read-back below.
            OracleParameter parametrId = new OracleParameter("P4", OracleDbType.Decimal, System.Data.ParameterDirection.ReturnValue);
            Polaczenie.Wykonaj(kontekstPolaczenia, new DaneWykonania
            {
                Zapytanie = @"
INSERT INTO ZAS_RODZAJ_WERYFIKACJI (ID, KOD, KATEGORIA_WERYFIKACJI_ID, GRUPA_WERYFIKACJI_ID, NAZWA)
VALUES (ZAS_RODZAJ_WERYFIKACJI_SEQ.nextval, :P0, :P1, :P2, :P3)
RETURNING ID INTO :P4",
                TworzenieParametrowZapytania = () => new[]
                {
                    new OracleParameter("P0", rodzajWeryfikacji.Kod),
                    new OracleParameter("P1", rodzajWeryfikacji.KategoriaWeryfikacjiId),
                    new OracleParameter("P2", rodzajWeryfikacji.GrupaWeryfikacjiId),
                    new OracleParameter("P3", rodzajWeryfikacji.Nazwa),
                    parametrId
                }
            });
            // Id is filled from the RETURNING clause after the insert completes.
            rodzajWeryfikacji.Id = ((Oracle.DataAccess.Types.OracleDecimal)parametrId.Value).ToInt64();
        }
    }
}
