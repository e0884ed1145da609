using System;
using System.Data;
using System.Collections.Generic;
using System.Linq;
using JALLANIA.Kontrole.PolaczeniaTabel;

namespace JALLANIA.Kontrole
{
    /// <summary>
    ///     Dostawca danych, które udostępni <see cref="MetodaGenerowaniaDostepuDoDanychKontroleRelacji" />.
    /// </summary>
    /// <remarks>
    ///     Dostawca ogranicza się do znajdywania danych w danej tabeli, nie implementuje identyfikowania danych
    ///     na podstawie klucza obcego w innej tabeli.
    ///     Zatem bazuje na dostawcach reprezentujących klucz obcy i tabele powiązane.
    /// </remarks>
    public class DostawcaDanychZTabeliPowiazanej
    {
        private readonly DataTable _tabelaPowiazana;
        private readonly IList<string> _nazwyAtrybutowKluczaTabeliPowiazanej;
        private readonly DostawcaWartosciKluczyObcych _dostawcaWartosciKluczyObcych;
        private readonly IList<string> _nazwyAtrybutowKluczaTabeliPowiazanej2;

        /// <summary>
        ///     Tworzy nową instancję klasy <see cref="DostawcaDanychZTabeliPowiazanej" />.
        /// </summary>
        /// <param name="nazwyAtrybutowKluczaObcego">Nazwy atrybutów będących kluczem obcym.</param>
        /// <param name="tabelaPowiazana">Tabela powiązana.</param>
        /// <param name="nazwyAtrybutowKluczaTabeliPowiazanej">Nazwy atrybutów w tabeli powiązanej.</param>
        /// <param name="tabelaPosredniczaca">Tabela, z której pobierane są wartości kluczy obcych.</param>
        /// <param name="nazwyAtrybutowKluczaTabeliPowiazanej2">
        ///     Opcjonalne drugie nazwy atrybutów w tabeli powiązanej.
        /// </param>
        public DostawcaDanychZTabeliPowiazanej(IList<string> nazwyAtrybutowKluczaObcego, DataTable tabelaPowiazana,
                                               IList<string> nazwyAtrybutowKluczaTabeliPowiazanej,
                                               DataTable tabelaPosredniczaca,
                                               IList<string> nazwyAtrybutowKluczaTabeliPowiazanej2 = null)
        {
            _tabelaPowiazana = tabelaPowiazana;
            _nazwyAtrybutowKluczaTabeliPowiazanej = nazwyAtrybutowKluczaTabeliPowiazanej;
            _nazwyAtrybutowKluczaTabeliPowiazanej2 = nazwyAtrybutowKluczaTabeliPowiazanej2;
            _dostawcaWartosciKluczyObcych = new DostawcaWartosciKluczyObcych(nazwyAtrybutowKluczaObcego,
                                                                          tabelaPosredniczaca);
            CzySzukacDanychZewnetrznych = true;
        }

        /// <summary>
        ///     Czy szukać danych w dostawcach danych zewnętrznych.
        /// </summary>
        public bool CzySzukacDanychZewnetrznych { get; set; }

        /// <summary>
        ///     Pobiera listę wierszy tabeli powiązanej, które odpowiadają wierszowi tabeli głównej.
        /// </summary>
        /// <param name="wierszTabeliGlownej">Wiersz tabeli głównej.</param>
        /// <returns>Lista wierszy tabel powiązanej.</returns>
        public IEnumerable<WierszTabeliPowiazanej> DajWierszeTabeliPowiazanej(DataRow wierszTabeliGlownej)
        {
            // Each yielded value holds one entry per key attribute, in the same order as the key
            // attribute names of the related table.
            foreach (var wartoscKlucza in _dostawcaWartosciKluczyObcych.DajWartosciKluczaObcego(wierszTabeliGlownej))
            {
                // A key with any DBNull part points at nothing, so it produces no result row at
                // all rather than an unfound one.
                if (wartoscKlucza.Any(o => o is DBNull))
                    continue;

                DataRow wiersz;
                var czyZnaleziono = ZnajdzAktualnyWierszWTabeliPowiazanej(wartoscKlucza, out wiersz);

                yield return new WierszTabeliPowiazanej(wartoscKlucza, czyZnaleziono, wiersz);
            }
        }

        /// <summary>
        ///     Znajduje aktualny (tzn. jego atrybut <c>koniecWersjaObiekt</c> jest pusty) wiersz w tabeli powiązanej.
        /// </summary>
        /// <param name="wartoscKlucza">Wartość klucza przekazana przez <see cref="DajWierszeTabeliPowiazanej" />.</param>
        /// <param name="wiersz">Wiersz wynik.</param>
        /// <returns>Czy znaleziono aktualny wiersz.</returns>
        private bool ZnajdzAktualnyWierszWTabeliPowiazanej(object[] wartoscKlucza, out DataRow wiersz)
        {
            // Without this column there is no version history, so the first matching row counts as
            // current.
            bool czyMaAtrybutKoniecWersjaObiekt = _tabelaPowiazana.Columns.Contains("koniecWersjaObiekt");
            DateTime najnowszaWersja = DateTime.MinValue;
            wiersz = null;

            // When no row has an empty end, the one with the latest end is kept in the out
            // parameter but the method still returns false.
            foreach (var w in DajWiersze(wartoscKlucza))
            {
                if (!czyMaAtrybutKoniecWersjaObiekt)
                {
                    wiersz = w;
                    return true;
                }

                var koniecWersjaObiekt = w["koniecWersjaObiekt"];
                if (koniecWersjaObiekt is DBNull)
                {
                    wiersz = w;
                    return true;
                }
                // Starting from DateTime.MinValue, the first row with a non-null end always
                // replaces the null result.
                if (Convert.ToDateTime(koniecWersjaObiekt).CompareTo(najnowszaWersja) > 0)
                {
                    wiersz = w;
                    najnowszaWersja = Convert.ToDateTime(koniecWersjaObiekt);
                }
            }
            return false;
        }

        /// <summary>
        /// Rows come from up to three sources in order: the first key columns, the optional second
        /// key columns, then the external data providers.
        /// </summary>
        private IEnumerable<DataRow> DajWiersze(object[] wartoscKlucza)
        {
            var filtrTabeli = new System.Text.StringBuilder();
            for (int i = 0; i < _nazwyAtrybutowKluczaTabeliPowiazanej.Count; i++)
            {
                if (i > 0)
                    filtrTabeli.Append(" and ");
                // Values go through FormatujLiteral so strings and dates become valid
                // DataTable.Select literals; two key columns give "[a]=x and [b]=y".
                filtrTabeli.AppendFormat("[{0}]={1}", _nazwyAtrybutowKluczaTabeliPowiazanej[i],
                                         NarzedziaDanych.FormatujLiteral(wartoscKlucza[i]));
            }
            var odfiltrowaneWiersze = _tabelaPowiazana.Select(filtrTabeli.ToString());
            bool czyJestDrugieOdniesienie = false;

            for (int i = 0; i < odfiltrowaneWiersze.Length; i++)
            {
                var wiersz = odfiltrowaneWiersze[i];
                // The flag is set for every row yielded, from either column list, and any local
                // match stops the external lookup.
                czyJestDrugieOdniesienie = true;
                yield return wiersz;
            }

            if (_nazwyAtrybutowKluczaTabeliPowiazanej2 != null)
            {
                filtrTabeli = new System.Text.StringBuilder();
                for (int i = 0; i < _nazwyAtrybutowKluczaTabeliPowiazanej2.Count; i++)
                {
                    if (i > 0)
                        filtrTabeli.Append(" and ");
                    // The second column list is matched position by position against the same key
                    // values, so it must not be longer than the key.
                    filtrTabeli.AppendFormat("[{0}]={1}", _nazwyAtrybutowKluczaTabeliPowiazanej2[i],
                                             NarzedziaDanych.FormatujLiteral(wartoscKlucza[i]));
                }
                odfiltrowaneWiersze = _tabelaPowiazana.Select(filtrTabeli.ToString());

                for (int i = 0; i < odfiltrowaneWiersze.Length; i++)
                {
                    var wiersz = odfiltrowaneWiersze[i];
                    czyJestDrugieOdniesienie = true;
                    yield return wiersz;
                }
            }

            // The external lookup runs only when neither local filter matched and it has not been
            // switched off.
            if (czyJestDrugieOdniesienie || !CzySzukacDanychZewnetrznych)
                yield break;

            var dostawca = FabrykaDostawcyDanychZewnetrznych.Instancja.DajDostawce();
            OpcjePobraniaDanychZewnetrznych opcje = new OpcjePobraniaDanychZewnetrznych();
            opcje.TabelaWzorcowa = _tabelaPowiazana;
            var filtr = new Dictionary<string, object>();
            // Only the first key column list is sent as the external filter, even when a second
            // list is given.
            for (int i = 0; i < _nazwyAtrybutowKluczaTabeliPowiazanej.Count; i++)
            {
                filtr[_nazwyAtrybutowKluczaTabeliPowiazanej[i]] = wartoscKlucza[i];
            }
            opcje.Filtr = filtr;
            foreach (var wiersz in dostawca.DajDane(opcje))
            {
                yield return wiersz;
            }
        }
    }
}
