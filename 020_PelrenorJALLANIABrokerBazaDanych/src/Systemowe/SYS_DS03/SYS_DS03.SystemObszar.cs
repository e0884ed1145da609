/*
 * Loads the areas, each identified by a TERYT code, that are assigned to one system and maps them
 * into SystemObszar objects. PobierzObszaryDlaSystemu joins SYSTEMY with SYSTEMY_OBSZARY on
 * SYSTEM_ID, filters by the system code bound as :P0, and passes OdczytajObszar to
 * OdczytajListeRekordowBazy as the row mapper.
 */
using JALLANIA.Wspolne.BazaDanych.Klient;
using static JALLANIA.Wspolne.BazaDanych.Klient.Polaczenie;
using Oracle.DataAccess.Client;
using System;
using System.Collections.Generic;

namespace Pelrenor.JALLANIA.Broker.BazaDanych.Schematy.Systemowe.SYS_DS03
{
    /// <summary>
    /// Obszary zarządzane przez systemy.
    /// </summary>
    public class SystemObszar
    {
        public const string TABELA = "SYSTEMY_OBSZARY";

        /// <summary>
        /// Klucz systemowy
        /// </summary>
        public long ID { get; set; }

        /// <summary>
        /// Identyfikator systemu
        /// </summary>
        public long SYSTEM_ID { get; set; }

        /// <summary>
        /// Kod teryt
        /// </summary>
        public string TERYT { get; set; }

        /// <summary>
        /// Columns are located by name through GetOrdinal, so the column order returned by SELECT
        /// so.* does not matter; ID, SYSTEM_ID and KOD_TERYT must be non-null, because the typed
        /// getters throw on database NULL.
        /// </summary>
        private static SystemObszar OdczytajObszar(OracleDataReader dr)
        {
            // The database column KOD_TERYT feeds the TERYT property, so the names differ here.
            return new SystemObszar
            {
                ID = dr.GetInt64(dr.GetOrdinal("ID")),
                SYSTEM_ID = dr.GetInt64(dr.GetOrdinal("SYSTEM_ID")),
                TERYT = dr.GetString(dr.GetOrdinal("KOD_TERYT"))
            };
        }

        /// <summary>
        /// Pobranie obszarów zarządzanych przez system.
        /// </summary>
        /// <param name="kontekst">Kontekst połączenia</param>
        /// <param name="identyfikatorSystemu">Identyfikator systemu</param>
        /// <returns>Lista obszarów</returns>
        public static List<SystemObszar> PobierzObszaryDlaSystemu(KontekstPolaczenia kontekst,
                                                                    String identyfikatorSystemu)
        {
            // The identyfikatorSystemu argument is compared with the textual KOD_SYSTEMU column,
            // not with the numeric SYSTEM_ID.
            return Polaczenie.Pobierz(kontekst, new DanePobrania<List<SystemObszar>>
            {
                TypZapytania = TypZapytania.Tekst,
                Zapytanie = "SELECT so.* FROM SYSTEMY s, SYSTEMY_OBSZARY so WHERE s.ID = so.SYSTEM_ID  AND s.KOD_SYSTEMU = :P0",
                TworzenieParametrowZapytania = () => DaneWykonania.UtworzParametry(identyfikatorSystemu),
                ObslugaWynikowZapytania = dr => Polaczenie.OdczytajListeRekordowBazy(dr, OdczytajObszar)
            });
        }
    }
}
