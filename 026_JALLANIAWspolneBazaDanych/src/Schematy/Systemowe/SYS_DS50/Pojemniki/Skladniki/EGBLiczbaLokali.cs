using System.Collections.Generic;
using static JALLANIA.Wspolne.BazaDanych.Klient.Polaczenie;
using JALLANIA.Wspolne.BazaDanych.Schematy.Systemowe.SYS_DS50.Pojemniki.Skladniki;
using System.Linq.Expressions;
using Oracle.DataAccess.Client;

namespace JALLANIA.Wspolne.BazaDanych.Schematy.Systemowe.SYS_DS50.Pojemniki.Skladniki
{
    /// <summary>
    /// EGBLiczbaLokali (BZD.TGB.IDBudynkuLokali)
    /// </summary>
    public class EGBLiczbaLokali : ObiektProcesuWersjonowanyRefBaza<EGBBudynek>, IEGBLiczbaLokali
    {
        #region Pola tabeli

        /// <summary>
        /// Pole IDBUDYNKU
        /// </summary>
        public long IDBUDYNKU
        {
            get
            {
                // The building id is never stored on this object; it is read from the referenced
                // building each time, so the row always follows the current ID of ObiektRef.
                return ObiektRef.ID;
            }
        }

        /// <summary>
        /// Pole LICZBA_M1
        /// </summary>
        public long? LICZBA_M1 { get; set; }

        /// <summary>
        /// Pole LICZBA_M2
        /// </summary>
        public long? LICZBA_M2 { get; set; }

        /// <summary>
        /// Pole LICZBA_M3
        /// </summary>
        public long? LICZBA_M3 { get; set; }

        /// <summary>
        /// Pole LICZBA_M4
        /// </summary>
        public long? LICZBA_M4 { get; set; }

        /// <summary>
        /// Pole LICZBA_M5
        /// </summary>
        public long? LICZBA_M5 { get; set; }

        /// <summary>
        /// Pole LICZBA_M6
        /// </summary>
        public long? LICZBA_M6 { get; set; }

        /// <summary>
        /// Pole LICZBA_M7
        /// </summary>
        public long? LICZBA_M7 { get; set; }

        /// <summary>
        /// Pole LICZBA_M8
        /// </summary>
        public long? LICZBA_M8 { get; set; }

        /// <summary>
        /// Pole LICZBA_M9
        /// </summary>
        public long? LICZBA_M9 { get; set; }

        /// <summary>
        /// Pole LICZBA_M10
        /// </summary>
        public long? LICZBA_M10 { get; set; }

        /// <summary>
        /// Pole LICZBA_M_PONAD10
        /// </summary>
        public long? LICZBA_M_PONAD10 { get; set; }

        #endregion

        #region Atrybuty

        /// <summary>
        /// Nazwa tabeli EGBLiczbaLokali
        /// </summary>
        public const string TABELA = "BUDYNKI_LICZBY_LOKALI_TMP";

        #endregion

        /// <summary>
        /// Zapisywanie danych obiektu za pomocˆ zapytania SQL INSERT
        /// </summary>
        /// <returns></returns>
        protected override IEnumerable<IDaneWykonania> ZapiszDane()
        {
            // One INSERT per object. The SQL text is built from the shared field list, while
            // parameters are built lazily from this instance when the statement runs, so values
            // set after ZapiszDane is called but before execution still reach the row.
            yield return new DaneWykonania() { TypZapytania = TypZapytania.Tekst, Zapytanie = pola.Value.UtworzZapytanie_SQL_INSERT(TABELA), 
                                               TworzenieParametrowZapytania = () => { return pola.Value.UtworzParametry_SQL_INSERT(this); } };
        }

        #region Implementacja

        /// <summary>
        /// Kolekcja pol wstawiania nowego obiektu
        /// </summary>
        private static System.Lazy<PolaObiektu<EGBLiczbaLokali>> pola = ObiektRozszerzenia.UtworzPola<EGBLiczbaLokali>((pola) =>
        {
            // Registers the versioned-process columns before the table's own columns, so they come
            // first in the INSERT column list and parameter order.
            pola.InicjujPolaObiektuProcesuWersjonowanegoRef<EGBLiczbaLokali>();

            pola.Dodaj(x => x.IDBUDYNKU);
            // The size counts are nullable, so a size with no value is inserted as a null column
            // rather than zero.
            pola.Dodaj(x => x.LICZBA_M1);
            pola.Dodaj(x => x.LICZBA_M2);
            pola.Dodaj(x => x.LICZBA_M3);
            pola.Dodaj(x => x.LICZBA_M4);
            pola.Dodaj(x => x.LICZBA_M5);
            pola.Dodaj(x => x.LICZBA_M6);
            pola.Dodaj(x => x.LICZBA_M7);
            pola.Dodaj(x => x.LICZBA_M8);
            pola.Dodaj(x => x.LICZBA_M9);
            pola.Dodaj(x => x.LICZBA_M10);
            pola.Dodaj(x => x.LICZBA_M_PONAD10);
        });

        #endregion
    }
}
