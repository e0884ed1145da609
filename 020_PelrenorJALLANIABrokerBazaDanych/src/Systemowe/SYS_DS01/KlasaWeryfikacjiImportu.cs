using JALLANIA.Wspolne.BazaDanych.Klient;
using static JALLANIA.Wspolne.BazaDanych.Klient.Polaczenie;
using Oracle.DataAccess.Client;
using System;

namespace Pelrenor.JALLANIA.Broker.BazaDanych.Schematy.Systemowe.SYS_DS01
{
    /// <summary>
    /// Klasa opisuj훳ca tabel휋 ZAS_KLASY_WERYF_IMPORTU.
    /// </summary>
    public class KlasaWeryfikacjiImportu
    {
        /// <summary>
        /// Pobiera identyfikator powi훳zania klas.
        /// </summary>
        public long Id
        {
            get;
            private set;
        }

        /// <summary>
        /// Pobiera lub ustawia identyfikator weryfikacji importu.
        /// </summary>
        public long WeryfikacjaImportuId
        {
            get;
            set;
        }

        /// <summary>
        /// Pobiera lub ustawia identyfikator klasy obiektu.
        /// </summary>
        public long KlasaObiektuId
        {
            get;
            set;
        }

        /// <summary>
        /// Pobiera lub ustawia identyfikator sesji importu.
        /// </summary>
        public string IdSesji
        {
            // This is stored in IDSESJI alongside the link, so rows from one import session can be
            // grouped.
            get;
            set;
        }

        /// <summary>
        /// Dodaje do bazy danych informacje o powi훳zaniu klas.
        /// </summary>
        /// <param name="klasaWeryfikacjiImportu">Informacje o powi훳zaniu klas.</param>
        /// <param name="kontekstPolaczenia">Kontekst po쓰czenia z baz훳 danych w ramach transakcji.</param>
        public static void DodajKlaseWeryfikacjiImportu(KlasaWeryfikacjiImportu klasaWeryfikacjiImportu, KontekstPolaczenia kontekstPolaczenia)
        {
            // This is read back after execution, so it must be the same instance that the factory
            // lambda returns.
            OracleParameter parametrId = new OracleParameter("P3", OracleDbType.Decimal, System.Data.ParameterDirection.ReturnValue);
            Polaczenie.Wykonaj(kontekstPolaczenia, new DaneWykonania
            {
                Zapytanie = @"
INSERT INTO ZAS_KLASY_WERYF_IMPORTU(ID, WERYFIKACJE_IMPORTU_ID, KLASA_OBIEKTU_ID, IDSESJI)
VALUES (ZAS_KLASY_WERYF_IMPORTU_SEQ.nextval, :P0, :P1, :P2)
RETURNING ID INTO :P3",
                TworzenieParametrowZapytania = () => new[]
                {
                    new OracleParameter("P0", klasaWeryfikacjiImportu.WeryfikacjaImportuId),
                    new OracleParameter("P1", klasaWeryfikacjiImportu.KlasaObiektuId),
                    new OracleParameter("P2", klasaWeryfikacjiImportu.IdSesji),
                    parametrId
                }
            });
            // Id is set only after a successful insert. It is never read back from the database
            // any other way, because this class has no lookup method.
            klasaWeryfikacjiImportu.Id = ((Oracle.DataAccess.Types.OracleDecimal)parametrId.Value).ToInt64();
        }
    }
}
