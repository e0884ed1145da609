/*
 * Holds one link between a ParcelRecord and a KLUZ_ID value and saves it as one SQL INSERT into
 * KLUZ_DZEW_TMP. DZEW_ID comes from the referenced ParcelRecord, while KLUZ_ID is set by the
 * caller. A static field list is built once on first use and shared by all instances. It supplies
 * the query text and its parameters.
 */
using System.Collections.Generic;
using static JALLANIA.Wspolne.BazaDanych.Klient.Polaczenie;
using JALLANIA.Wspolne.BazaDanych.Schematy.Systemowe.SYS_DS50.Pojemniki;
using System.Linq.Expressions;
using Oracle.DataAccess.Client;

namespace JALLANIA.Wspolne.BazaDanych.Schematy.Systemowe.SYS_DS50.Pojemniki.Relacje
{
    /// <summary>
    /// EGBKlasouzytekDzialki (BZD.TGB.IDKlasouzytkuDzialki)
    /// </summary>
    public class EGBKlasouzytekDzialki : ObiektProcesuRefBaza<ParcelRecord>, IEGBKlasouzytekDzialki
    {
        #region Pola tabeli

        /// <summary>
        /// Pole DZEW_ID
        /// </summary>
        public long DZEW_ID
        {
            // This value is read-only, so ObiektRef must be set before it is read or the object is
            // saved.
            get
            {
                return ObiektRef.ID;
            }
        }

        /// <summary>
        /// Pole KLUZ_ID
        /// </summary>
        public long KLUZ_ID { get; set; }

        #endregion

        #region Atrybuty

        /// <summary>
        /// Nazwa tabeli EGBKlasouzytekDzialki
        /// </summary>
        public const string TABELA = "KLUZ_DZEW_TMP";

        #endregion

        /// <summary>
        /// Zapisywanie danych obiektu za pomocˆ zapytania SQL INSERT
        /// </summary>
        /// <returns></returns>
        protected override IEnumerable<IDaneWykonania> ZapiszDane()
        {
            // Yields a single step, and the parameter lambda reads the properties only when it
            // runs.
            yield return new DaneWykonania() { TypZapytania = TypZapytania.Tekst, Zapytanie = pola.Value.UtworzZapytanie_SQL_INSERT(TABELA), 
                                               TworzenieParametrowZapytania = () => { return pola.Value.UtworzParametry_SQL_INSERT(this); } };
        }

        #region Implementacja

        /// <summary>
        /// Kolekcja pol wstawiania nowego obiektu
        /// </summary>
        private static System.Lazy<PolaObiektu<EGBKlasouzytekDzialki>> pola = ObiektRozszerzenia.UtworzPola<EGBKlasouzytekDzialki>((pola) =>
        {
            // The base type here is not versioned, so no versioned-ref initialisation is called.
            // PROC_ID is inherited rather than declared in this class, and it is registered
            // explicitly ahead of the two link columns.
            pola.Dodaj(x => x.PROC_ID);
            pola.Dodaj(x => x.DZEW_ID);
            pola.Dodaj(x => x.KLUZ_ID);
        });

        #endregion
    }
}
