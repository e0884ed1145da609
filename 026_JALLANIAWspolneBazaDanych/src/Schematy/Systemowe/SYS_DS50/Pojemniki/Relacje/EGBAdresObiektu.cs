using System.Collections.Generic;
using static JALLANIA.Wspolne.BazaDanych.Klient.Polaczenie;
using System.Linq.Expressions;
using Oracle.DataAccess.Client;

namespace JALLANIA.Wspolne.BazaDanych.Schematy.Systemowe.SYS_DS50.Pojemniki.Relacje
{
    /// <summary>
    /// EGBAdresObiektu (BZD.TGO.ObiektAdresjiObiektu)
    /// </summary>
    public class EGBAdresObiektu : ObiektProcesuWersjonowanyRefBaza<IEGBOgolnyObiekt>, IEGBAdresObiektu
    {
        #region Pola tabeli

        /// <summary>
        /// Pole IDOBIEKTU
        /// </summary>
        public long IDOBIEKTU
        {
            get
            {
                // The object id is read from the referenced object, which may be any
                // IEGBOgolnyObiekt, so IDKLASYOBIEKTOW carries the class that the id belongs to.
                return ObiektRef.ID;
            }
        }

        /// <summary>
        /// Pole TYP
        /// </summary>
        public TypAdresuObiektu TYP { get; set; }

        /// <summary>
        /// Pole IDKLASYOBIEKTOW
        /// </summary>
        public long IDKLASYOBIEKTOW { get; set; }

        /// <summary>
        /// Pole IDADRESU
        /// </summary>
        public long IDADRESU { get; set; }

        #endregion

        #region Atrybuty

        /// <summary>
        /// Nazwa tabeli EGBAdresObiektu we wskazanym typie operacji
        /// </summary>
        private static readonly IDictionary<TypAdresuObiektu, string> _Typ2Tabela =
            new Dictionary<TypAdresuObiektu, string>()
            {
                { TypAdresuObiektu.AdresObiektu, TABELA1 },
{ TypAdresuObiektu.AdresKorespondecyjnyObiektu, TABELA2 }
            };

        /// <summary>
        /// Nazwa tabeli EGBAdresObiektu
        /// </summary>
        public const string TABELA1 = "OBIEKTYADR_TMP";
        /// <summary>
        /// Both tables take the same column list; only the table name depends on TYP.
        /// </summary>
        public const string TABELA2 = "PODMEWADRKORESP_TMP";

        #endregion

        /// <summary>
        /// Zapisywanie danych obiektu za pomocˆ zapytania SQL INSERT
        /// </summary>
        /// <returns></returns>
        protected override IEnumerable<IDaneWykonania> ZapiszDane()
        {
            // The target table is chosen by TYP. A TYP value that is missing from _Typ2Tabela
            // throws KeyNotFoundException here, when the statement is enumerated, not when TYP is
            // set.
            yield return new DaneWykonania() { TypZapytania = TypZapytania.Tekst, Zapytanie = pola.Value.UtworzZapytanie_SQL_INSERT(_Typ2Tabela[TYP]), 
                                               TworzenieParametrowZapytania = () => { return pola.Value.UtworzParametry_SQL_INSERT(this); } };
        }

        #region Implementacja

        /// <summary>
        /// Kolekcja pol wstawiania nowego obiektu
        /// </summary>
        private static System.Lazy<PolaObiektu<EGBAdresObiektu>> pola = ObiektRozszerzenia.UtworzPola<EGBAdresObiektu>((pola) =>
        {
            pola.InicjujPolaObiektuProcesuWersjonowanegoRef<EGBAdresObiektu>();

            // TYP is not registered as a column. It only picks the table, so it is never inserted.
            pola.Dodaj(x => x.IDOBIEKTU);
            pola.Dodaj(x => x.IDKLASYOBIEKTOW);
            pola.Dodaj(x => x.IDADRESU);
        });

        /// <summary>
        /// Funkcja tworząca parametry zapytania z aktualnej wartości atrybutów obiektu
        /// </summary>
        /// <returns>Kolekcja parametrów zapytania</returns>
        private IEnumerable<OracleParameter> ToOparams()
        {
            return pola.Value.UtworzParametry_SQL_INSERT(this);
        }

        #endregion
    }
}
