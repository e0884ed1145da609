/*
 * Loads one row from PROCESY_MODYFIKACJI into an instance instead of writing one. It has no base
 * class and no ZapiszDane. Its lazy field map uses Mapuj for all eight properties. Pobierz builds
 * a SELECT from that map, a member expression and a value chosen by the caller, and then hands
 * this instance and the data reader to the map's result handler.
 */
using System.Linq.Expressions;
using static JALLANIA.Wspolne.BazaDanych.Klient.Polaczenie;

namespace JALLANIA.Wspolne.BazaDanych.Schematy.Systemowe.SYS_DS50.Pojemniki
{
    public class ProcesModyfikacji : IProcesModyfikacji, IObiektPobieralny<ProcesModyfikacji>
    {
        public const string TABELA = "PROCESY_MODYFIKACJI";

        /* Pola */
        public long ID { get; set; }
        public TypProcesuModyfikacji TYP { get; set; }
        public StatusProcesuModyfikacji STATUS { get; set; }
        public long UZYTKOWNIK_ID { get; set; }
        public long POWIAT_ID { get; set; }
        public string IDENTYFIKATOR_ZEWN { get; set; }
        public string IDENTYFIKATOR_WEWN { get; set; }
        public string LOKALIZACJA { get; set; }

        /// <summary>
        /// The same exp goes to both the query builder and the parameter builder, so wartosc must
        /// fit the member that exp selects. For example, Pobierz(k, x =&gt; x.ID, 42L) passes x
        /// =&gt; x.ID to UtworzZapytanie_SQL_SELECT and pairs 42 with it in
        /// UtworzParametry_SQL_SELECT.
        /// </summary>
        public bool Pobierz<T>(KontekstPolaczenia kontekst, Expression<System.Func<ProcesModyfikacji, T>> exp, T wartosc)
        {
            // The request is typed DanePobrania<bool>, and the method returns whatever
            // kontekst.Pobierz returns for it. The query text, the parameters and the result
            // handling all draw on the same static map.
            return kontekst.Pobierz(new DanePobrania<bool>()
            {
                TypZapytania = TypZapytania.Tekst,
                Zapytanie = pola.Value.UtworzZapytanie_SQL_SELECT(TABELA, exp),
                ObslugaWynikowZapytania = dr => pola.Value.ObsluzWyniki_SQL_SELECT(this, dr),
                TworzenieParametrowZapytania = () => pola.Value.UtworzParametry_SQL_SELECT(exp, wartosc)
            });
        }

        /// <summary>
        /// Only members passed to Mapuj are part of the SELECT mapping.
        /// </summary>
        private static System.Lazy<PolaObiektu<ProcesModyfikacji>> pola = ObiektRozszerzenia.UtworzPola<ProcesModyfikacji>(pola =>
        {
            /* ProcesModyfikacji */
            pola.Mapuj(x => x.ID);
            pola.Mapuj(x => x.TYP);
            pola.Mapuj(x => x.STATUS);
            pola.Mapuj(x => x.UZYTKOWNIK_ID);
            pola.Mapuj(x => x.POWIAT_ID);
            pola.Mapuj(x => x.IDENTYFIKATOR_ZEWN);
            pola.Mapuj(x => x.IDENTYFIKATOR_WEWN);
            // Nothing here uses Dodaj; the Mapuj entries serve only the SELECT path used by
            // Pobierz.
            pola.Mapuj(x => x.LOKALIZACJA);
        }
        );
    }
}
