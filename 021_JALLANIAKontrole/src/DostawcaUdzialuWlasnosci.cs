using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;

namespace JALLANIA.Kontrole
{
    /// <summary>
    ///     Klasa odpowiedzialna za dostarczanie informacji o udziale własności w danej tabeli.
    /// </summary>
    public class DostawcaUdzialuWlasnosci
    {
        private readonly DataTable _tabelaZUdzialamiWlasnosci;
        private readonly DataTable _tabelaPosredniczaca;
        private readonly string _nazwaAtrybutuZKluczemObcym;
        private readonly DostawcaPodmiotuWlasnosci _dostawcaPodmiotuWlasnosci;
        private readonly string _nazwaKolumnyZeStatusemWlasciciela;

        /// <summary>
        ///     Tworzy nową instancję <see cref="DostawcaUdzialuWlasnosci" />.
        /// </summary>
        /// <param name="tabelaZUdzialamiWlasnosci">
        ///     Tabela referencyjna z danymi o udzialach we własności, np.
        ///     <c>U_Prawo_Udz</c>.
        /// </param>
        /// <param name="tabelaPosredniczaca">
        ///     Tabela pośrednicząca wymagana ze względu na obecność kluczy obcych, np.
        ///     <c>U_Prm_Ud</c>.
        /// </param>
        /// <param name="nazwaAtrybutuZKluczemObcym">
        ///     Nazwa atrybutu w tabeli posredniczącej wskazujący na obiekt <c>U_Prawo_Udz</c>
        ///     , np. <c>U_Prawo_Udz_idObiektu</c>.
        /// </param>
        /// <param name="dostawcaPodmiotuWlasnosci">Dostawca podmiotu posiadającego udział we własności.</param>
        public DostawcaUdzialuWlasnosci(DataTable tabelaZUdzialamiWlasnosci, DataTable tabelaPosredniczaca,
            string nazwaAtrybutuZKluczemObcym, DostawcaPodmiotuWlasnosci dostawcaPodmiotuWlasnosci)
        {
            _tabelaZUdzialamiWlasnosci = tabelaZUdzialamiWlasnosci;
            _tabelaPosredniczaca = tabelaPosredniczaca;
            _nazwaAtrybutuZKluczemObcym = nazwaAtrybutuZKluczemObcym;
            _dostawcaPodmiotuWlasnosci = dostawcaPodmiotuWlasnosci;
            // The status column is named by the owner prefix, e.g. prefix "P" gives "P.status".
            _nazwaKolumnyZeStatusemWlasciciela = string.Format("{0}.{1}", _dostawcaPodmiotuWlasnosci.PrzedrostekPodmiotu,
                "status");
        }

        /// <summary>
        ///     Dodaje do dostarczonej tabeli nowe kolumny, na podstawie atrybutów udziału we własności.
        /// </summary>
        /// <param name="tabela">Tabela, do którego mają zostać wstawione dodatkowe atrybuty.</param>
        /// <returns>Kopia tabeli z dodatkowymi atrybutami.</returns>
        /// <remarks>
        ///     Przechodzi przez każdy wiersz tabeli przekazanej przez argumenty. Na podstawie atrybutu wskazującego
        ///     obiekt <c>U_Prawo_Udz</c> (w którym przechowuję się informację o parametrach udziału we własności,
        ///     np. wymagania na procent udziału) jest pobierana informacja z tabeli
        ///     <c>U_Prawo_Udz</c> o jego aktualnej wartości. Jeżeli wartość jest poprawna (tzn. aktualna), to do
        ///     tabeli wynikowej <paramref name="tabela" /> dodaje ona nowe atrybuty wraz z wartościami do wiersza
        ///     wskazujące na <c>U_Prawo_Udz</c>.
        /// </remarks>
        public DataTable DodajUdzialWlasnosci(DataTable tabela)
        {
            return DodajUdzialWlasnosci(tabela, tabelaWynikowa => {},
                (wiersz, wierszUdzialuWlasnosci) => true);
        }

        /// <summary>
        ///     Dodaje do dostarczonej tabeli nowe kolumny, na podstawie atrybutów udziału we własności.
        /// </summary>
        /// <param name="tabela">Tabela, do którego mają zostać wstawione dodatkowe atrybuty.</param>
        /// <param name="modyfikujTabeleWynikowa">
        ///     Akcja, która może ustawić dodatkowo kolumny tabeli, przekazanej jako
        ///     argument, a następnie zwróconej.
        /// </param>
        /// <param name="czyUdzialWlasnosciSpelniaWarunek">
        ///     Funkcja, weryfikująca czy dany udział spełnia wymagania. Argumenty
        ///     kolejno to wiersz udziału we własności, drugi to nowy wiersz tabeli
        ///     wynikowej.
        /// </param>
        /// <returns>Kopia tabeli z dodatkowymi atrybutami.</returns>
        public DataTable DodajUdzialWlasnosci(DataTable tabela, Action<DataTable> modyfikujTabeleWynikowa,
            Func<DataRow, DataRow, bool> czyUdzialWlasnosciSpelniaWarunek)
        {
            // Clone takes only the schema, so the result holds just the rows added below.
            var wynik = tabela.Clone();
            // The callback runs before the share columns are added, so the columns it adds come
            // first and can be filled by the condition.
            modyfikujTabeleWynikowa(wynik);
            foreach (DataColumn kolumna in _tabelaZUdzialamiWlasnosci.Columns)
            {
                // Share columns carry the share table's name as a prefix, which keeps them apart
                // from the input's own columns.
                wynik.Columns.Add(string.Format("{0}.{1}", _tabelaZUdzialamiWlasnosci.TableName, kolumna.ColumnName),
                    kolumna.DataType);
            }
            // dodaj informację o statusie w osobnej kolumnie
            wynik.Columns.Add(_nazwaKolumnyZeStatusemWlasciciela, typeof (string));

            foreach (DataRow wiersz in tabela.Rows)
            {
                // Only current input rows with an object id are used; every other row is left out
                // of the result.
                if (wiersz["koniecWersjaObiekt"] is DBNull)
                {
                    if (!(wiersz["idObiektu"] is DBNull))
                    {
                        var klucz = DajKluczUdzialuWlasnosci(wiersz["idObiektu"]);
                        if (klucz != null)
                        {
                            var wierszUdzialuWlasnosci = DajWierszUdzialuWlasnosci(klucz);
                            var nowyWiersz = wynik.NewRow();
                            // The new row is passed to the condition before any data is copied in,
                            // so the condition may set only the columns it added itself.
                            if (wierszUdzialuWlasnosci != null && czyUdzialWlasnosciSpelniaWarunek(wierszUdzialuWlasnosci,nowyWiersz))
                            {
                                foreach (DataColumn kolumna in tabela.Columns)
                                {
                                    nowyWiersz[kolumna.ColumnName] = wiersz[kolumna.ColumnName];
                                }

                                foreach (DataColumn kolumna in _tabelaZUdzialamiWlasnosci.Columns)
                                {
                                    nowyWiersz[string.Format("{0}.{1}", _tabelaZUdzialamiWlasnosci.TableName,
                                            kolumna.ColumnName)] = wierszUdzialuWlasnosci[kolumna.ColumnName];
                                }

                                // pobierz status podmiotu wlasnosci na podstawie wiersza udziału we własności
                                nowyWiersz[_nazwaKolumnyZeStatusemWlasciciela] =
                                    _dostawcaPodmiotuWlasnosci.DajStatusPodmiotu(wierszUdzialuWlasnosci);

                                // Rows whose link or share cannot be found, or that fail the
                                // condition, are dropped and not added empty.
                                wynik.Rows.Add(nowyWiersz);
                            }
                        }
                    }
                }
            }

            return wynik;
        }

        private KluczUdzialuWlasnosci DajKluczUdzialuWlasnosci(object klucz)
        {
            var wiersze = DajAktualnyWiersz(_tabelaPosredniczaca,
                new Dictionary<string, object> {
                    { _nazwaAtrybutuZKluczemObcym, klucz }
                });
            if (wiersze == null)
                return null;
            // The link table must have a column named after the share table with "_idObiektu"
            // appended.
            var idObiektu = wiersze[_tabelaZUdzialamiWlasnosci.TableName + "_idObiektu"];
            var start = wiersze["startWersjaObiekt"];
            if (idObiektu is DBNull || start is DBNull)
                return null;
            return new KluczUdzialuWlasnosci()
            {
                Id = (string)idObiektu,
                DataPoczatkuWesji = (DateTime)start
            };
        }

        private DataRow DajWierszUdzialuWlasnosci(KluczUdzialuWlasnosci kluczUdzialuWlasnosci)
        {
            var wiersze = DajAktualnyWiersz(_tabelaZUdzialamiWlasnosci,
                new Dictionary<string, object> {
                    {"idObiektu", kluczUdzialuWlasnosci.Id},
                    {"startWersjaObiekt", kluczUdzialuWlasnosci.DataPoczatkuWesji}
                });
            return wiersze;
        }

        /// <summary>
        /// This returns the first matching row with an empty end. If every match is closed, it
        /// returns null without asking external providers.
        /// </summary>
        private static DataRow DajAktualnyWiersz(DataTable tabela, IDictionary<string, object> filtr)
        {
            string filtrTabeli = string.Join(" and ", filtr.Select(para => DajFragmentFiltra(para.Key, para.Value)));
            bool znalezionoZamkniety = false;

            foreach (DataRow wiersz in tabela.Select(filtrTabeli))
            {
                // uwzględnia wersje obiektu, aby uwzględniało zmiany zachodzące przez cały cykl zycia obiektu, np. atrybut `obowiazywanieOd' obiektu L_Jedn_Ewid
                if (wiersz["koniecWersjaObiekt"] is DBNull)
                {
                    return wiersz;
                }
                else
                {
                    znalezionoZamkniety = true;
                }
            }

            // The external lookup happens only when nothing at all matched locally.
            if (znalezionoZamkniety)
            return null;
            // nie udało się znaleźć obiektu, spróbuj w dostawcach danych zewnętrznych
            var filtr1 = new Dictionary<string, object>(filtr);
            // A null value in the external filter asks for rows with no version end, that is
            // current rows.
            filtr1["koniecWersjaObiekt"] = null;
            var dostawca = FabrykaDostawcyDanychZewnetrznych.Instancja.DajDostawce();
            OpcjePobraniaDanychZewnetrznych opcje = new OpcjePobraniaDanychZewnetrznych()
                {TabelaWzorcowa = tabela, Filtr = filtr1};
            return dostawca.DajDane(opcje).FirstOrDefault();
        }

        private static string DajFragmentFiltra(string kolumna, object wartosc)
        {
            return string.Format("[{0}]={1}", kolumna, NarzedziaDanych.FormatujLiteral(wartosc));
        }

        private class KluczUdzialuWlasnosci
        {
            public string Id;
            public DateTime DataPoczatkuWesji;
        }
    }
}
