using JALLANIA.Wspolne.BazaDanych.Klient;
using static JALLANIA.Wspolne.BazaDanych.Klient.Polaczenie;
using Oracle.DataAccess.Client;
using System;

namespace Pelrenor.JALLANIA.Broker.BazaDanych.Schematy.Systemowe.SYS_DS01
{
    /// <summary>
    /// Klasa opisuj훳ca tabel휋 ZAS_SL_KLASA_OBIEKTU.
    /// </summary>
    public class KlasaObiektu
    {
        /// <summary>
        /// Pobiera identyfikator klasy obiektu.
        /// </summary>
        public long Id
        {
            get;
            private set;
        }

        /// <summary>
        /// Pobiera nazw휋 klasy obiektu.
        /// </summary>
        public string Nazwa
        {
            get;
            private set;
        }

        /// <summary>
        /// Both columns are read without a NULL check. A NULL NAZWA would make the cast throw.
        /// </summary>
        private static KlasaObiektu OdczytajKlaseObiektu(OracleDataReader dr)
        {
            return new KlasaObiektu
            {
                Id = Convert.ToInt64(dr["ID"]),
                Nazwa = (string)dr["NAZWA"]
            };
        }

        /// <summary>
        /// Pobiera klas휋 obiektu wyznaczon훳 przez nazw휋.
        /// </summary>
        /// <param name="nazwa">Nazwa klasy.</param>
        /// <param name="kontekstPolaczenia">Kontekst po쓰czenia z baz훳 danych w ramach transakcji.</param>
        /// <returns>Klasa obiektu.</returns>
        public static KlasaObiektu PobierzKlaseObiektu(string nazwa, KontekstPolaczenia kontekstPolaczenia)
        {
            // The lookup is by name only. The class has no insert or update here, so its records
            // are only read.
            return Polaczenie.Pobierz(kontekstPolaczenia, new DanePobrania<KlasaObiektu>
            {
                Zapytanie = @"
SELECT * FROM ZAS_SL_KLASA_OBIEKTU
 WHERE NAZWA = :P0",
                TworzenieParametrowZapytania = () => DaneWykonania.UtworzParametry(nazwa),
                ObslugaWynikowZapytania = dr => Polaczenie.OdczytajRekordBazy(dr, OdczytajKlaseObiektu)
            });
        }
    }
}
