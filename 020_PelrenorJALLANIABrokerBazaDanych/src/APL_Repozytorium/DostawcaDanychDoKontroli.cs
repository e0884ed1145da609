/*
 * Reads rows and checks for values in the tables of one Oracle schema, always limited to one
 * county code. The constructor checks the schema name and loads the table metadata once. The
 * public read methods build a WHERE clause with bind parameters through BudujFiltr, and the
 * private DajDane then runs SELECT * and copies the values into new rows of the caller's template
 * DataTable. CzyWartoscWystepuje joins one probe per table with union all. Schema, table and
 * column names are put straight into the SQL text, so they are checked against the identifier
 * pattern or the metadata, while values always travel as parameters.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using System.Text;
using System.Text.RegularExpressions;
using Oracle.DataAccess.Client;
using static JALLANIA.Wspolne.BazaDanych.Klient.Polaczenie;

namespace Pelrenor.JALLANIA.Broker.BazaDanych.Schematy.APL_Repozytorium
{
  public class DostawcaDanychDoKontroli
  {
    /// <summary>
    /// A name must start with a letter or underscore, followed by letters, digits, _, $, # or dots,
    /// so "kw.idObiektu" passes but "a b" or "x;--" throws.
    /// </summary>
    private static readonly Regex WzorcowyIdentyfikator = new Regex(@"^[A-Za-z_][A-Za-z0-9_$#.]*$");

    private readonly KontekstPolaczenia _kontekstPolaczenia;
    private readonly string _kodTerytPowiatu;
    private readonly string _nazwaSchematu;
    /// <summary>
    /// Metadata is keyed by table name; later calls look tables up by DataTable.TableName.
    /// </summary>
    private readonly IDictionary<string, MetadaneTabeli> _daneTabel;

    public DostawcaDanychDoKontroli(KontekstPolaczenia kontekstPolaczenia, string kodTerytPowiatu, string nazwaSchematu)
    {
      SprawdzIdentyfikator(nazwaSchematu, "nazwaSchematu");
      _kontekstPolaczenia = kontekstPolaczenia;
      _kodTerytPowiatu = kodTerytPowiatu;
      _nazwaSchematu = nazwaSchematu;
      _daneTabel = MetadaneTabeli.Pobierz(kontekstPolaczenia, nazwaSchematu);
    }

    public IEnumerable<DataRow> DajDane(DataTable tabelaWzorcowa, IDictionary<string, object> filtr, ICollection<string> identyfikatoryDoPominiecia)
    {
      string klauzula;
      List<OracleParameter> parametry;
      BudujFiltr(filtr, out klauzula, out parametry);

      return DajDane(tabelaWzorcowa, klauzula, parametry, identyfikatoryDoPominiecia);
    }

    public IEnumerable<DataRow> DajLokaleZKsiegaWieczysta(DataTable tabelaWzorcowa, IDictionary<string, object> filtr, ICollection<string> identyfikatoryDoPominiecia)
    {
      string klauzula;
      List<OracleParameter> parametry;
      BudujFiltr(filtr, out klauzula, out parametry);

      // Keeps only premises with at least one entry in either KW-number subtable for the same
      // object id and version start. Because the outer table is referenced as EGB_Lokal, the
      // template table must be that table.
      klauzula = klauzula + string.Format(@" and (
exists (select 1
          from {0}.EGB_Lokal_numerKW kw
         where kw.EGB_Lokal_idObiektu=EGB_Lokal.idObiektu and
               kw.startWersjaObiekt = EGB_Lokal.startWersjaObiekt
) or
exists (select 1
          from {0}.EGB_Lokal_numerEKW ekw
         where ekw.EGB_Lokal_idObiektu=EGB_Lokal.idObiektu and
               ekw.startWersjaObiekt = EGB_Lokal.startWersjaObiekt
))", _nazwaSchematu);
      return DajDane(tabelaWzorcowa, klauzula, parametry, identyfikatoryDoPominiecia);
    }

    private IEnumerable<DataRow> DajDane(DataTable tabelaWzorcowa, string klauzula, List<OracleParameter> parametry, ICollection<string> identyfikatoryDoPominiecia)
    {
      // An unknown table throws here, before any SQL is built or run.
      if (!_daneTabel.ContainsKey(tabelaWzorcowa.TableName))
      {
        throw new ArgumentException(string.Format("Brak tabeli lub brak uprawnien do tabeli {0}.{1}", _nazwaSchematu, tabelaWzorcowa.TableName), "tabelaWzorcowa");
      }

      // Pobierz runs the query with the filter parameters and hands the open reader to
      // OdczytajWiersze.
      return _kontekstPolaczenia.Pobierz(new DanePobrania<List<DataRow>>
      {
        Zapytanie = string.Format(@"
SELECT * FROM {0}.{1}
 WHERE {2}", _nazwaSchematu, tabelaWzorcowa.TableName, klauzula),
        TworzenieParametrowZapytania = () => parametry,
        ObslugaWynikowZapytania = dr =>
        {
          return OdczytajWiersze(tabelaWzorcowa, identyfikatoryDoPominiecia, dr);
        }
      });
    }

    private List<DataRow> OdczytajWiersze(DataTable tabelaWzorcowa, ICollection<string> identyfikatoryDoPominiecia, OracleDataReader dr)
    {
      List<DataRow> wiersze = new List<DataRow>();
      int idIdx = -1;

      // The id column is resolved only when a skip list is given, and GetOrdinal throws if the
      // result has no idobiektu column.
      if (identyfikatoryDoPominiecia != null)
      {
        idIdx = dr.GetOrdinal("idobiektu");
      }

      MetadaneTabeli metadane = _daneTabel[tabelaWzorcowa.TableName];

      while (dr.Read())
      {
        // A row whose id is NULL is never skipped.
        if (identyfikatoryDoPominiecia != null && !dr.IsDBNull(idIdx))
        {
          string idObiektu = dr.GetString(idIdx);

          if (identyfikatoryDoPominiecia.Contains(idObiektu))
          {
            continue;
          }
        }

        DataRow wiersz = tabelaWzorcowa.NewRow();
        // Only template columns that the metadata also lists are filled, and the rest of the row
        // keeps its defaults.
        foreach (var nazwaKolumny in tabelaWzorcowa.Columns.Cast<DataColumn>().Select(a => a.ColumnName))
        {
          MetadaneTabeli.Kolumna kolumna;
          if (metadane.Kolumny.TryGetValue(nazwaKolumny, out kolumna))
          {
            if (kolumna.TypDanych == MetadaneTabeli.TypDanych.Geometria)
            {
              // A geometry column is reduced to true or false for whether it holds a value, so the
              // template column must accept a bool.
              wiersz[nazwaKolumny] = !dr.IsDBNull(dr.GetOrdinal(nazwaKolumny));
            }
            else
            {
              wiersz[nazwaKolumny] = dr[nazwaKolumny];
            }
          }
        }

        wiersze.Add(wiersz);
      }

      return wiersze;
    }

    private void BudujFiltr(IDictionary<string, object> filtr, out string klauzula, out List<OracleParameter> parametry)
    {
      // The county code is always the first condition and binds as P0. For example, filtr {NR:
      // "12", DATA: null} gives "POW_KOD_TERYT=:P0 and NR=:P1 and DATA is null" with parameters P0
      // and P1.
      StringBuilder klauzulaBuilder = new StringBuilder("POW_KOD_TERYT=:P0");
      parametry = new List<OracleParameter> { new OracleParameter("P0", _kodTerytPowiatu) };

      if (filtr == null)
      {
        klauzula = klauzulaBuilder.ToString();
        return;
      }

      int numerParametru = 1;

      foreach (KeyValuePair<string, object> element in filtr)
      {
        SprawdzIdentyfikator(element.Key, "filtr");

        // A null value becomes "is null" and binds no parameter, so the parameter numbers advance
        // only for bound values.
        if (element.Value == null)
        {
          klauzulaBuilder.AppendFormat(" and {0} is null", element.Key);
        }
        else
        {
          klauzulaBuilder.AppendFormat(" and {0}=:P{1}", element.Key, numerParametru);
          parametry.Add(
            new OracleParameter("P" + numerParametru, element.Value)
          );
          numerParametru++;
        }
      }

      klauzula = klauzulaBuilder.ToString();
    }

    public bool CzyWartoscWystepuje(string nazwaAtrybutu, object wartosc, ICollection<string> nazwyTabel, bool czySprawdzacWszystkieDane)
    {
      // For two tables this gives two "select 1 ... where attr=:P0" queries joined by union all,
      // and every part uses the same :P0.
      string pelneZapytanie = string.Join("\nunion all\n", nazwyTabel.Select(tabela => DajFragmentZapytaniaOWartosc(nazwaAtrybutu, tabela, czySprawdzacWszystkieDane)));
      
      // The result is true as soon as the first row can be read, meaning some table holds the
      // value.
      return _kontekstPolaczenia.Pobierz(new DanePobrania<bool>
      {
        Zapytanie = pelneZapytanie,
        TworzenieParametrowZapytania = () => DaneWykonania.UtworzParametry(wartosc),
        ObslugaWynikowZapytania = dr => dr.Read()
      }); 
    }

    private string DajFragmentZapytaniaOWartosc(string nazwaAtrybutu, string tabela, bool czySprawdzacWszystkieDane)
    {
      if (!_daneTabel.ContainsKey(tabela))
      {
        throw new ArgumentException(string.Format("Brak tabeli lub uprawnień do tabeli {0}", tabela), "tabela");
      }

      SprawdzIdentyfikator(nazwaAtrybutu, "nazwaAtrybutu");

      string pelneZapytanie;

      // For versioned tables only the current versions count (koniecwersjaobiekt is null), unless
      // all data is requested.
      if (_daneTabel[tabela].CzyWersjonowana && !czySprawdzacWszystkieDane)
      {
        pelneZapytanie = @"select 1 from {0}.{1} where {2}=:P0 and koniecwersjaobiekt is null";
      }
      else
      {
        pelneZapytanie = @"select 1 from {0}.{1} where {2}=:P0";
      }

      return string.Format(pelneZapytanie, _nazwaSchematu, tabela, nazwaAtrybutu);
    }

    private static void SprawdzIdentyfikator(string identyfikator, string nazwaParametru)
    {
      if (!string.IsNullOrEmpty(identyfikator) && !WzorcowyIdentyfikator.IsMatch(identyfikator))
      {
        throw new ArgumentException(string.Format("Niedozwolony identyfikator {0}", identyfikator), nazwaParametru);
      }
    }
  }
}
