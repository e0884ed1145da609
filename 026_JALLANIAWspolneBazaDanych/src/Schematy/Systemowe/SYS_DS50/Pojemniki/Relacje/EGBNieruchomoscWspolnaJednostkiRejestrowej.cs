/*
 * Holds one link between an EGBJednostkaRejestrowaObiektu and an IDBUDYNKU value and saves it as
 * one SQL INSERT into BUDYNKI_NWL_TMP. IDJEDNREJ comes from the referenced object, while IDBUDYNKU
 * is set by the caller. A static field list is built once on first use and shared by all
 * instances. ZapiszDane uses it for both the query text and the parameters.
 */
using System.Collections.Generic;
using static JALLANIA.Wspolne.BazaDanych.Klient.Polaczenie;
using JALLANIA.Wspolne.BazaDanych.Schematy.Systemowe.SYS_DS50.Pojemniki;
using System.Linq.Expressions;
using Oracle.DataAccess.Client;

namespace JALLANIA.Wspolne.BazaDanych.Schematy.Systemowe.SYS_DS50.Pojemniki.Relacje
{
    /// <summary>
    /// EGBNieruchomoscWspolnaJednostkiRejestrowej (BZD.JRG.IDBudynkuJednostkiRej)
    /// </summary>
    public class EGBNieruchomoscWspolnaJednostkiRejestrowej : ObiektProcesuWersjonowanyRefBaza<Pojemniki.EGBJednostkaRejestrowaObiektu>, IEGBNieruchomoscWspolnaJednostkiRejestrowej
    {
        #region Pola tabeli

        /// <summary>
        /// Pole IDJEDNREJ
        /// </summary>
        public long IDJEDNREJ
        {
            // There is no setter: IDJEDNREJ mirrors ObiektRef.ID, so ObiektRef must be set first.
            get
            {
                return ObiektRef.ID;
            }
        }

        /// <summary>
        /// Pole IDBUDYNKU
        /// </summary>
        public long IDBUDYNKU { get; set; }

        #endregion

        #region Atrybuty

        /// <summary>
        /// Nazwa tabeli EGBNieruchomoscWspolnaJednostkiRejestrowej
        /// </summary>
        public const string TABELA = "BUDYNKI_NWL_TMP";

        #endregion

        /// <summary>
        /// Zapisywanie danych obiektu za pomocˆ zapytania SQL INSERT
        /// </summary>
        /// <returns></returns>
        protected override IEnumerable<IDaneWykonania> ZapiszDane()
        {
            // The lambda builds the parameters from the property values as they are when it is
            // called, not when the step is yielded.
            yield return new DaneWykonania() { TypZapytania = TypZapytania.Tekst, Zapytanie = pola.Value.UtworzZapytanie_SQL_INSERT(TABELA), 
                                               TworzenieParametrowZapytania = () => { return pola.Value.UtworzParametry_SQL_INSERT(this); } };
        }

        #region Implementacja

        /// <summary>
        /// Kolekcja pol wstawiania nowego obiektu
        /// </summary>
        private static System.Lazy<PolaObiektu<EGBNieruchomoscWspolnaJednostkiRejestrowej>> pola = ObiektRozszerzenia.UtworzPola<EGBNieruchomoscWspolnaJednostkiRejestrowej>((pola) =>
        {
            // Adds the base type's process and version columns before this class's columns.
            pola.InicjujPolaObiektuProcesuWersjonowanegoRef<EGBNieruchomoscWspolnaJednostkiRejestrowej>();

            // IDBUDYNKU is registered before IDJEDNREJ, which is the reverse of the property order
            // above.
            pola.Dodaj(x => x.IDBUDYNKU);
            pola.Dodaj(x => x.IDJEDNREJ);
        });

        #endregion
    }
}
