/*
 * Loads column metadata for every table owned by one schema and groups it into MetadaneTabeli
 * objects keyed by table name, ignoring case. Pobierz walks the all_tab_columns rows once and
 * creates a table entry on its first column. It sorts each column's Oracle type into geometry,
 * CLOB or other, and flags a table as versioned when it has a KONIECWERSJAOBIEKT column.
 */
using System;
using System.Collections.Generic;
using System.Data.Common;
using Oracle.DataAccess.Client;
using JALLANIA.Wspolne.BazaDanych.Klient;

namespace Pelrenor.JALLANIA.Broker.BazaDanych.Schematy.APL_Repozytorium
{
    public class MetadaneTabeli
    {
        public string Nazwa;
        public bool CzyWersjonowana;
        /// <summary>
        /// Keyed by column name ignoring case, so "Geometria" and "GEOMETRIA" find the same column.
        /// </summary>
        public readonly IDictionary<string, Kolumna> Kolumny;

        public MetadaneTabeli()
        {
            Kolumny = new Dictionary<string, Kolumna>(StringComparer.OrdinalIgnoreCase);
        }

        public static IDictionary<string, MetadaneTabeli> Pobierz(global::JALLANIA.Wspolne.BazaDanych.Klient.Polaczenie.KontekstPolaczenia kontekstPolaczenia, string nazwaSchematu)
        {
            return kontekstPolaczenia.Pobierz(new global::JALLANIA.Wspolne.BazaDanych.Klient.Polaczenie.DanePobrania<IDictionary<string, MetadaneTabeli>>()
            {
                // owner=:P0 compares exactly, so nazwaSchematu must match the owner as Oracle
                // stores it. An unknown schema gives an empty dictionary.
                Zapytanie = "select table_name, column_name, data_type from all_tab_columns where owner=:P0",
                TworzenieParametrowZapytania = () => global::JALLANIA.Wspolne.BazaDanych.Klient.Polaczenie.DaneWykonania.UtworzParametry<object>(nazwaSchematu),
                ObslugaWynikowZapytania = dr =>
                {
                    var tabele = new Dictionary<string, MetadaneTabeli>(StringComparer.OrdinalIgnoreCase);
                    while (dr.Read())
                    {
                        var nazwaTabeli = dr.GetString(0);
                        var nazwaKolumny = dr.GetString(1);
                        var typ = dr.GetString(2);
                        MetadaneTabeli tabela;
                        // The query has no ordering, so the table entry is looked up or created
                        // for each row instead of assuming a table's columns arrive together.
                        if (!tabele.TryGetValue(nazwaTabeli, out tabela))
                        {
                            tabela = tabele[nazwaTabeli] = new MetadaneTabeli() { Nazwa = nazwaTabeli };
                        }
                        TypDanych typDanych;
                        // Only SDO_GEOMETRY and CLOB get their own kind; types such as NUMBER or
                        // VARCHAR2 all become Inny.
                        if (String.Compare("SDO_GEOMETRY", typ, StringComparison.OrdinalIgnoreCase) == 0)
                        {
                            typDanych = TypDanych.Geometria;
                        }
                        else if (String.Compare("CLOB", typ, StringComparison.OrdinalIgnoreCase) == 0)
                        {
                            typDanych = TypDanych.Clob;
                        }
                        else
                        {
                            typDanych = TypDanych.Inny;
                        }
                        var kolumna = new Kolumna() { Nazwa = nazwaKolumny, TypDanych = typDanych };
                        // Add throws if the same column name, ignoring case, appears twice for one
                        // table.
                        tabela.Kolumny.Add(nazwaKolumny, kolumna);

                        // This is the koniecWersjaObiekt column that the topology query requires
                        // to be null.
                        if (String.Compare("KONIECWERSJAOBIEKT", nazwaKolumny, StringComparison.OrdinalIgnoreCase) == 0)
                        {
                            tabela.CzyWersjonowana = true;
                        }
                    }
                    return tabele;
                }
            });
        }

        public enum TypDanych
        {
            Inny,
            Geometria,
            Clob
        }

        public class Kolumna
        {
            public string Nazwa;
            public TypDanych TypDanych;
        }
    }
}
