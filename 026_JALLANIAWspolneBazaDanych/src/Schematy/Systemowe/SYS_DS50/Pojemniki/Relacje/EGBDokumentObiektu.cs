/*
 * Holds one link between a referenced object and a document, together with the object class id,
 * and saves it as one SQL INSERT into OBIEKTYDOK_TMP. IDOBIEKTU comes from the referenced object,
 * while IDKLASYOBIEKTOW and IDDOK are set by the caller. A static field list is built once on
 * first use and shared by all instances. It supplies the query text and its parameters.
 */
using System.Collections.Generic;
using static JALLANIA.Wspolne.BazaDanych.Klient.Polaczenie;
using System.Linq.Expressions;
using Oracle.DataAccess.Client;

namespace JALLANIA.Wspolne.BazaDanych.Schematy.Systemowe.SYS_DS50.Pojemniki.Relacje
{
    /// <summary>
    /// EGBDokumentObiektu (BZD.TGO.ObiektDokumentuObiektu)
    /// </summary>
    public class EGBDokumentObiektu : ObiektProcesuWersjonowanyRefBaza<IEGBOgolnyObiekt>, IEGBDokumentObiektu
    {
        #region Pola tabeli

        /// <summary>
        /// Pole IDOBIEKTU
        /// </summary>
        public long IDOBIEKTU
        {
            // There is no setter: the value is read from ObiektRef, so ObiektRef must be set
            // before saving.
            get
            {
                return ObiektRef.ID;
            }
        }

        /// <summary>
        /// Pole IDKLASYOBIEKTOW
        /// </summary>
        public long IDKLASYOBIEKTOW { get; set; }

        /// <summary>
        /// Pole IDDOK
        /// </summary>
        public long IDDOK { get; set; }

        #endregion

        #region Atrybuty

        /// <summary>
        /// Nazwa tabeli EGBDokumentObiektu
        /// </summary>
        public const string TABELA = "OBIEKTYDOK_TMP";

        #endregion

        /// <summary>
        /// Zapisywanie danych obiektu za pomocˆ zapytania SQL INSERT
        /// </summary>
        /// <returns></returns>
        protected override IEnumerable<IDaneWykonania> ZapiszDane()
        {
            // As an iterator, this method runs nothing until the sequence is enumerated. The
            // lambda builds the parameters from the current property values only when it is
            // invoked.
            yield return new DaneWykonania() { TypZapytania = TypZapytania.Tekst, Zapytanie = pola.Value.UtworzZapytanie_SQL_INSERT(TABELA), 
                                               TworzenieParametrowZapytania = () => { return pola.Value.UtworzParametry_SQL_INSERT(this); } };
        }

        #region Implementacja

        /// <summary>
        /// Kolekcja pol wstawiania nowego obiektu
        /// </summary>
        private static System.Lazy<PolaObiektu<EGBDokumentObiektu>> pola = ObiektRozszerzenia.UtworzPola<EGBDokumentObiektu>((pola) =>
        {
            // Registers the shared process and version columns of the base type before this
            // class's own columns.
            pola.InicjujPolaObiektuProcesuWersjonowanegoRef<EGBDokumentObiektu>();

            pola.Dodaj(x => x.IDOBIEKTU);
            pola.Dodaj(x => x.IDKLASYOBIEKTOW);
            pola.Dodaj(x => x.IDDOK);
        });

        #endregion
    }
}
