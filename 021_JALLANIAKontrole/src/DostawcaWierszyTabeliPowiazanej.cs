using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using System.Data;
using System.Data.SqlClient;

using JALLANIA.Kontrole.Wspolne;
using log4net;

namespace JALLANIA.Kontrole
{
    /// <summary>
    /// Zapewnia dostęp do wierszy tabeli powiązanej funkcją relacji.
    /// </summary>
    public class DostawcaWierszyTabeliPowiazanej : IDostawcaPowiazanychWierszy
    {
        /// <summary>
        /// Pobiera lub ustawia wartość wskazującą czy dostawca powinien szukać dobego wiersza,
        /// także poza przekazywaną do niego tabelą.
        /// </summary>
        public bool CzySzukacDanychZewnetrznych { get; set; }

        /// <summary>
        /// Tabela, z której będą wybierane wiersze.
        /// </summary>
        private readonly DataTable TabelaPowiazana;

        /// <summary>
        /// Atrybuty klucza obcego.
        /// </summary>
        private readonly IList<string> AtrybutyKluczaObcego;

        /// <summary>
        /// Optional second set of foreign key columns; matched positionally against the same key
        /// values as the first set, so its count must not exceed the key value count.
        /// </summary>
        private readonly IList<string> AtrybutyKluczaObcego2;

        private readonly DostawcaWartosciKluczyObcych DostawcaWartosciKluczyObcych;

        /// <summary>
        /// Informuje czy tabela jest wersjonowana.
        /// </summary>
        private readonly bool CzyWersjonowana;

        /// <summary>
        /// Inicjalizuje dostawcę wierszy tabeli powiązanej
        /// danymi z określeniej tabeli.
        /// </summary>
        /// <param name="atrybutyKluczaGlownego">Lista nazw atrybutów klucza głównego.</param>
        /// <param name="atrybutyKluczaObcego">Lista nazw atrybutów klucza obcego.</param>
        /// <param name="tabelaPowiazana">Tabela zawierająca dane powiązane.</param>
        /// <param name="tabelaPosredniczaca">
        /// Tabela pośrednicząca w wykonywaniu zapytania o atrybuty powiązane w modelu wielu do wielu.
        /// </param>
        /// <param name="atrybutyKluczaObcego2">Lista nazw atrybutów klucza obcego.</param>
        public DostawcaWierszyTabeliPowiazanej(
            IList<string> atrybutyKluczaGlownego,
            IList<string> atrybutyKluczaObcego,
            DataTable tabelaPowiazana,
            DataTable tabelaPosredniczaca = null,
            IList<string> atrybutyKluczaObcego2 = null)
        {
            this.AtrybutyKluczaObcego = atrybutyKluczaObcego;
            this.AtrybutyKluczaObcego2 = atrybutyKluczaObcego2;
            this.TabelaPowiazana = tabelaPowiazana;
            this.DostawcaWartosciKluczyObcych =
                new DostawcaWartosciKluczyObcych(atrybutyKluczaGlownego, tabelaPosredniczaca);
            // A table counts as versioned only when it has a "koniecWersjaObiekt" column; rows
            // with a value there are treated as ended versions and skipped.
            this.CzyWersjonowana = this.TabelaPowiazana.Columns.Contains("koniecWersjaObiekt");
            // External sources are consulted by default when nothing is found locally; callers
            // must set this to false to restrict lookups to the given table.
            this.CzySzukacDanychZewnetrznych = true;
        }

        /// <summary>
        /// Dostarcza powiązaną tabelę.
        /// </summary>
        /// <param name="wierszNadrzedny">Wiersz nadrzędny.</param>
        /// <returns>Tabela powiązana z atrybutami rozszerzającymi nazwę tabeli.</returns>
        public DataTable DajTabele(DataRow wierszNadrzedny)
        {
            // Clone copies only the schema, so the returned table holds just the rows matching the
            // parent row, never the whole related table.
            DataTable kopia = TabelaPowiazana.Clone();
            foreach (DataColumn kolumna in kopia.Columns)
            {
                // Columns are prefixed with the table name, e.g. "dzialka.id" for table "dzialka",
                // so they stay distinct when joined with other tables' columns.
                kolumna.ColumnName = string.Format("{0}.{1}", kopia.TableName, kolumna.ColumnName);
            }

            foreach (DataRow wiersz in DajWiersze(wierszNadrzedny))
            {
                // ItemArray is positional, which works because renaming columns keeps the cloned
                // column order.
                kopia.Rows.Add(wiersz.ItemArray);
            }

            return kopia;
        }

        /// <summary>
        /// Dostarcza wiersze pasujące do wiersza nadrzędnego.
        /// </summary>
        /// <param name="wierszNadrzedny">Wiersz nadrzędny.</param>
        /// <returns>Wiersze asocjowane z przekazanym wierszem nadrzędnym.</returns>
        public IEnumerable<DataRow> DajWiersze(DataRow wierszNadrzedny)
        {
            // podstawowa krotka asocjacji 
            StringBuilder bufor = new StringBuilder();
            // A parent row can yield several key tuples (for example through an intermediate
            // table); rows are returned for each one in turn.
            foreach (var wartoscKlucza in DostawcaWartosciKluczyObcych.DajWartosciKluczaObcego(wierszNadrzedny))
            {
                // Nie pobieraj danych jak występuje klucz NULL
                if (wartoscKlucza.Any(wartosc => wartosc is DBNull))
                {
                    // A key containing DBNull cannot match anything with "=", so that tuple is
                    // skipped instead of querying or reaching external sources.
                    continue;
                }

                // One buffer is reused for every filter expression; this works only because each
                // lookup clears it before building a new filter.
                foreach (var wiersz in ZnajdzAktualneWierszeTabeliPowiazanej(wartoscKlucza, bufor))
                {
                    yield return wiersz;
                }
            }
        }

        /// <summary>
        /// Dostarcza aktualny wiersz powiązany z wiersza nadrzędnego.
        /// </summary>
        /// <param name="wartoscKlucza">Wartości kluczy.</param>
        /// <param name="bufor">Bufor na teksty.</param>
        /// <returns>Wiersze asocjowane z przekazanym wierszem nadrzędnym.</returns>
        private IEnumerable<DataRow> ZnajdzAktualneWierszeTabeliPowiazanej(object[] wartoscKlucza, StringBuilder bufor)
        {
            foreach (var wiersz in DajWiersze(wartoscKlucza, bufor))
            {
                // Ended versions are dropped after the lookup, including rows returned by external
                // sources.
                if (CzyWersjonowana && !(wiersz["koniecWersjaObiekt"] is DBNull))
                {
                    continue;
                }

                yield return wiersz;
            }
        }

        private IEnumerable<DataRow> DajWiersze(object[] wartoscKlucza, StringBuilder bufor)
        {
            // Próbujemy znaleźć w zestawie 
            // (jeśli nie znajdziemy wtedy szukamy u lokalnego dostawcy danych zewnętrznych)
            Dictionary<string, object> filtr = new Dictionary<string, object>();
            bool znaleziono = false;

            bufor.Clear();
            // Key values are matched to attribute names by position, so wartoscKlucza must have at
            // least as many elements as there are key attributes.
            for(int i = 0; i < this.AtrybutyKluczaObcego.Count; i++)
            {
                if (i > 0)
                {
                    bufor.Append(" and ");
                }
                string nazwaAtrybutu = this.AtrybutyKluczaObcego[i];
                string wartosc = NarzedziaDanych.FormatujLiteral(wartoscKlucza[i]);
                // Builds a DataTable.Select expression like "[a]=1 and [b]='x'"; brackets allow
                // column names containing spaces or special characters.
                bufor.Append(string.Format("[{0}]={1}", nazwaAtrybutu, wartosc));
                // The formatted literal, not the raw value, is kept for the external lookup
                // filter.
                filtr[nazwaAtrybutu] = wartosc;
            }

            string sql = bufor.ToString();

            foreach (var wiersz in TabelaPowiazana.Select(sql.ToString()))
            {
                znaleziono = true;
                yield return wiersz;
            }

            // The second key set is tried after the first, so one row matching both filters is
            // returned twice.
            if (AtrybutyKluczaObcego2 != null)
            {
                bufor.Clear();
                for (int i = 0; i < this.AtrybutyKluczaObcego2.Count; i++)
                {
                    if (i > 0)
                    {
                        bufor.Append(" and ");
                    }
                    string nazwaAtrybutu = this.AtrybutyKluczaObcego2[i];
                    string wartosc = NarzedziaDanych.FormatujLiteral(wartoscKlucza[i]);
                    bufor.Append(string.Format("[{0}]={1}", nazwaAtrybutu, wartosc));
                }

                sql = bufor.ToString();

                foreach (var wiersz in TabelaPowiazana.Select(sql))
                {
                    znaleziono = true;
                    yield return wiersz;
                }
            }

            // Jeśli nie znaleziono to próbujemy pobrać dane ze źródeł zewnętrznych
            if (znaleziono  || !CzySzukacDanychZewnetrznych)
            {
                yield break;
            }
            // The provider is fetched lazily, only when a fallback is actually needed; this method
            // is an iterator and runs only as results are enumerated.
            var lokalnyDostawcaDanychZewnetrznych = FabrykaDostawcyDanychZewnetrznych
                .Instancja.DajDostawce();
            var opcje = new OpcjePobraniaDanychZewnetrznych {
                TabelaWzorcowa = TabelaPowiazana,
                Filtr = filtr
            };

            foreach (var wiersz in lokalnyDostawcaDanychZewnetrznych.DajDane(opcje))
            {
                yield return wiersz;
            }
        }
    }
}
