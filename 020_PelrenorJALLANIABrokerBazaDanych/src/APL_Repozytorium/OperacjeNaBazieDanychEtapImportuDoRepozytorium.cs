using System;
using System.Collections.Generic;
using System.Linq;
using JALLANIA.Wspolne.BazaDanych.Klient;
using static JALLANIA.Wspolne.BazaDanych.Klient.Polaczenie;
using Pelrenor.JALLANIA.Broker.Definicje.Konfiguracja;
using Pelrenor.JALLANIA.Broker.Definicje.Wspolne;

namespace Pelrenor.JALLANIA.Broker.BazaDanych.Schematy.APL_Repozytorium
{
    /// <summary>
    /// Skryba etapu importu danych do schematu roboczego
    /// </summary>
    public class OperacjeNaBazieDanychEtapImportuDoRepozytorium
    {
        /// <summary>
        /// Expects text with a literal T between the date and the 24-hour time. Text in another
        /// layout makes the INSERT fail in the database.
        /// </summary>
        private const string KonwerterDaty = "TO_DATE({0}, 'YYYY-MM-DD\"T\"HH24:MI:SS')";
        /// <summary>
        /// There is no ELSE branch, so any value other than TRUE or FALSE (case-insensitive)
        /// becomes NULL.
        /// </summary>
        private const string KonwerterLogiczny = "CASE UPPER({0}) WHEN 'TRUE' THEN 1 WHEN 'FALSE' THEN 0 END";
        /// <summary>
        /// Keeps at most the first 4000 characters of the value.
        /// </summary>
        private const string KonwerterClob = "SUBSTR({0}, 1, 4000)";

        private static Dictionary<string, string> konwersjaNazwKolumn;

        #region " Konstruktory "

        /// <summary>
        /// Konstruktor klasy skryby
        /// </summary>
        static OperacjeNaBazieDanychEtapImportuDoRepozytorium()
        {
            // The map is built once per process here and only read afterwards. Keys are
            // "TABLE.COLUMN" or "*.COLUMN", compared case-sensitively. Values are format strings
            // where {0} is replaced by the column name.
            konwersjaNazwKolumn = new Dictionary<string, string>();

            // Configuration is read once, on first use of this type. Later changes to these
            // settings have no effect until the process restarts.
            var konfiguracja = KonfiguracjaProcesuEgib.Instancja;

            ZapiszKonwertery(konfiguracja.KolumnyKonwerteraDaty, KonwerterDaty);
            ZapiszKonwertery(konfiguracja.KolumnyKonwerteraLogicznego, KonwerterLogiczny);
            ZapiszKonwertery(konfiguracja.KolumnyKonwerteraClob, KonwerterClob);
            ZapiszKonwerteryDodatkowe(konfiguracja.KolumnyKonwerterowDodatkowych);
        }

        #endregion

        /// <summary>
        /// Przygotowuje nazwy kolumn dla operacji kopiowania obiektów
        /// </summary>
        /// <param name="nazwaKlasy"></param>
        /// <param name="metadaneZrodlowejKlasyObiektow"></param>
        /// <param name="metadaneDocelowejKlasyObiektow"></param>
        /// <param name="zrodlowaListaAtrybutow"></param>
        /// <param name="docelowaListaAtrybutow"></param>
        private static void PrzygotujNazwyKolumn(string nazwaKlasy, List<string> metadaneZrodlowejKlasyObiektow, List<string> metadaneDocelowejKlasyObiektow, out List<string> zrodlowaListaAtrybutow, out List<string> docelowaListaAtrybutow)
        {
            zrodlowaListaAtrybutow = new List<string>();
            docelowaListaAtrybutow = new List<string>();
            // ToDictionary throws if the source metadata holds the same name twice. Lookups use
            // the default ordinal, case-sensitive comparer.
            var zrodlowaWszystkieAtrybuty = metadaneZrodlowejKlasyObiektow.ToDictionary(x => x, x => x);
            foreach (var docelowaMetadana in metadaneDocelowejKlasyObiektow)
            {
                // ID is never copied from the source, whatever its case.
                if (docelowaMetadana.Equals("ID", StringComparison.InvariantCultureIgnoreCase))
                    continue;
                // Both output lists stay parallel: position i of the source list feeds position i
                // of the target list, in target metadata order. The target name is used as is,
                // while the source side may be wrapped by a converter.
                if (zrodlowaWszystkieAtrybuty.ContainsKey(docelowaMetadana))
                {
                    zrodlowaListaAtrybutow.Add(KonwertujKolumne(nazwaKlasy, docelowaMetadana));
                    docelowaListaAtrybutow.Add(docelowaMetadana);
                }
                else
                {
                    // A target name longer than the identifier limit is also looked up by its
                    // cut-down prefix. For example, with a limit of 30, a 34-character target
                    // column is matched to a source column named by its first 30 characters. The
                    // converter lookup then uses the shortened name, so converter settings must
                    // list the shortened form.
                    var maksymalnaDlugoscIdentyfikatorow = Ogr2Ogr.MaksymalnaDlugoscIdentyfikatorow();
                    if (docelowaMetadana.Length > maksymalnaDlugoscIdentyfikatorow)
                    {
                        var obcietaMetadana = docelowaMetadana.Substring(0, maksymalnaDlugoscIdentyfikatorow);
                        if (zrodlowaWszystkieAtrybuty.ContainsKey(obcietaMetadana))
                        {
                            zrodlowaListaAtrybutow.Add(KonwertujKolumne(nazwaKlasy, obcietaMetadana));
                            docelowaListaAtrybutow.Add(docelowaMetadana);
                            continue;
                        }
                    }
                    // These three fixed pairs are checked only when neither the exact nor the
                    // shortened name matched. They bypass the converters. A target column that
                    // matches nothing is left out of the insert entirely.
                    if (docelowaMetadana == "POW_KOD_TERYT" && zrodlowaWszystkieAtrybuty.ContainsKey("POWKODTERYT"))
                    {
                        zrodlowaListaAtrybutow.Add("POWKODTERYT");
                        docelowaListaAtrybutow.Add("POW_KOD_TERYT");
                    }
                    else if (docelowaMetadana == "SYSTEM_ID" && zrodlowaWszystkieAtrybuty.ContainsKey("SYSTEMID"))
                    {
                        zrodlowaListaAtrybutow.Add("SYSTEMID");
                        docelowaListaAtrybutow.Add("SYSTEM_ID");
                    }
                    else if (docelowaMetadana == "KOD_EPSG" && zrodlowaWszystkieAtrybuty.ContainsKey("KODEPSG"))
                    {
                        zrodlowaListaAtrybutow.Add("KODEPSG");
                        docelowaListaAtrybutow.Add("KOD_EPSG");
                    }
                }
            }
        }

        #region " Metody po bazie "

        /// <summary>
        /// Pobiera nazwy tablic z ich kolumnami posiadającymi typ SDO_GEOMETRY w repozytorium
        /// </summary>
        /// <param name="kontekstPolaczenia">Kontekst połączenia do repozytorium</param>
        /// <param name="nazwaSchematu">Nazwa schematu w którym jest wykonywane pobranie metadanych</param>
        /// <returns>Kolekcja przechowująca nazwy klas oraz klucz jako nazwę tabeli</returns>
        [Obsolete("Użyj MetadaneTabeli")]
        public static Dictionary<string, List<string>> PobierzNazwyTabelZNazwamiKolumnZGeometriami(KontekstPolaczenia kontekstPolaczenia, string nazwaSchematu)
        {
            // Grouping depends on ORDER BY TABLE_NAME. A table reappearing after another would
            // reach Add a second time and throw.
            return Polaczenie.Pobierz(kontekstPolaczenia, new DanePobrania<Dictionary<string, List<string>>>
            {
                TypZapytania = TypZapytania.Tekst,
                Zapytanie = "select TABLE_NAME, COLUMN_NAME from all_tab_columns where owner=:P0 and data_type='SDO_GEOMETRY' order by TABLE_NAME, COLUMN_NAME",
                TworzenieParametrowZapytania = () => DaneWykonania.UtworzParametry<object>(nazwaSchematu),
                ObslugaWynikowZapytania = dr =>
                {
                    var wynik = new Dictionary<string, List<string>>();
                    string ostatniaNazwaTabeli = null;
                    List<string> kolumny = null;
                    while (dr.Read())
                    {
                        string nazwaTabeli = dr.GetString(0);
                        string nazwaKolumny = dr.GetString(1);

                        // A new group opens each time the table name changes. The comparison is
                        // case-sensitive.
                        if (string.IsNullOrEmpty(ostatniaNazwaTabeli) || !ostatniaNazwaTabeli.Equals(nazwaTabeli))
                        {
                            ostatniaNazwaTabeli = nazwaTabeli;
                            kolumny = new List<string>();
                            wynik.Add(ostatniaNazwaTabeli, kolumny);
                        }
                        // This is never null here, because the first row always opens a group.
                        kolumny.Add(nazwaKolumny);
                    }
                    return wynik;
                }
            });
        }

        /// <summary>
        /// Wprowadza korekty na obiekty geometryczne w buforze
        /// </summary>
        /// <param name="kontekstPolaczenia"></param>
        /// <param name="nazwaSchematu"></param>
        /// <param name="nazwaKlasy"></param>
        /// <param name="metadanePolGeometrycznych"></param>
        /// <param name="sridUkladuWspolrzednych"></param>
        /// <param name="idSesji"></param>
        public static void WprowadzKorektyNaBuforze(KontekstPolaczenia kontekstPolaczenia, string nazwaSchematu, string nazwaKlasy, List<string> metadanePolGeometrycznych, int sridUkladuWspolrzednych, string idSesji)
        {
            try
            {
                foreach (var metadanaPoluGeometrycznego in metadanePolGeometrycznych)
                {
                    // Geometries with no gtype are cleared first. This keeps them out of the next
                    // two updates, which touch only non-null values.
                    var zapytanie = string.Format("UPDATE {0}.{1} A SET A.{2} = NULL WHERE IDSESJI=:P0 AND A.{2}.SDO_GTYPE is null", nazwaSchematu, nazwaKlasy, metadanaPoluGeometrycznego);
                    Polaczenie.Pobierz(kontekstPolaczenia, new DanePobrania<long>
                    {
                        TypZapytania = TypZapytania.Tekst,
                        Zapytanie = zapytanie,
                        TworzenieParametrowZapytania = () => DaneWykonania.UtworzParametry<object>(idSesji),
                        ObslugaWynikowZapytania = dr => Convert.ToInt64(dr.RecordsAffected)
                    });
                    // The SRID must be stamped before the transform, because SDO_CS.TRANSFORM
                    // reads the geometry's own SRID. The value is formatted into the SQL text
                    // rather than bound as a parameter.
                    zapytanie = string.Format("UPDATE {0}.{1} A SET A.{2}.SDO_SRID={3} WHERE IDSESJI=:P0 AND A.{2} is not null", nazwaSchematu, nazwaKlasy, metadanaPoluGeometrycznego, sridUkladuWspolrzednych);
                    Polaczenie.Pobierz(kontekstPolaczenia, new DanePobrania<long>
                    {
                        TypZapytania = TypZapytania.Tekst,
                        Zapytanie = zapytanie,
                        TworzenieParametrowZapytania = () => DaneWykonania.UtworzParametry<object>(idSesji),
                        ObslugaWynikowZapytania = dr => Convert.ToInt64(dr.RecordsAffected)
                    });

                    // If the direct transform throws for any row, the whole column is redone by
                    // the fallback below. The fallback wraps only the ordinates in a temporary
                    // geometry, transforms them, then reattaches the original gtype and elem_info.
                    // It requires a column named <geometry column>_2180 to exist.
                    try
                    {
                        zapytanie = string.Format("UPDATE {0}.{1} A SET A.{2}_2180=SDO_CS.TRANSFORM(A.{2},2180) WHERE IDSESJI=:P0 AND A.{2} is not null", nazwaSchematu, nazwaKlasy, metadanaPoluGeometrycznego);
                        Polaczenie.Pobierz(kontekstPolaczenia, new DanePobrania<long>
                        {
                            TypZapytania = TypZapytania.Tekst,
                            Zapytanie = zapytanie,
                            TworzenieParametrowZapytania = () => DaneWykonania.UtworzParametry<object>(idSesji),
                            ObslugaWynikowZapytania = dr => Convert.ToInt64(dr.RecordsAffected)
                        });
                    }
                    catch (Exception)
                    {
                        zapytanie = string.Format("UPDATE {0}.{1} A SET A.{2}_2180=SDO_GEOMETRY(A.{2}.sdo_gtype,2180,NULL,A.{2}.sdo_elem_info,SDO_CS.TRANSFORM(SDO_GEOMETRY(2005,A.{2}.sdo_srid,NULL,SDO_ELEM_INFO_ARRAY(1,1,sdo_util.getNumVertices(A.{2})),A.{2}.sdo_ordinates),2180).sdo_ordinates) WHERE IDSESJI=:P0 AND A.{2} is not null", nazwaSchematu, nazwaKlasy, metadanaPoluGeometrycznego);
                        Polaczenie.Pobierz(kontekstPolaczenia, new DanePobrania<long>
                        {
                            TypZapytania = TypZapytania.Tekst,
                            Zapytanie = zapytanie,
                            TworzenieParametrowZapytania = () => DaneWykonania.UtworzParametry<object>(idSesji),
                            ObslugaWynikowZapytania = dr => Convert.ToInt64(dr.RecordsAffected)
                        });
                    }
                }
            }
            catch (Exception ex)
            {
                // Updates already run for earlier columns are not undone by this method. The
                // exception only adds the schema and class name.
                throw new Exception(string.Format("Błąd aktualizacji klasy obiektów [{0}.{1}]", nazwaSchematu, nazwaKlasy), ex);
            }
        }

        /// <summary>
        /// Pobiera nazwy tablic z ich kolumnami w repozytorium, filtrując po nazwie jednego schematu
        /// </summary>
        /// <param name="kontekstPolaczenia">Kontekst połączenia do repozytorium</param>
        /// <param name="nazwaSchematu">Nazwa schematu</param>
        /// <returns>Kolekcja przechowująca nazwy klas oraz klucz jako nazwę tabeli</returns>
        public static Dictionary<string, List<string>> PobierzNazwyTabelZNazwamiKolumn(KontekstPolaczenia kontekstPolaczenia, string nazwaSchematu) 
        {
            // Same tables and columns as the typed query, with the types dropped.
            return PobierzNazwyTabelZNazwamiKolumnIIchTypami(kontekstPolaczenia, nazwaSchematu).ToDictionary(x => x.Key, nazwaTabeliZNazwamiKolumnIIchTypamiKvp => nazwaTabeliZNazwamiKolumnIIchTypamiKvp.Value.Select(p => p.Key).ToList());
        }

        /// <summary>
        /// Pobiera nazwy tablic z ich kolumnami w repozytorium, wraz z ich typami, filtrując po nazwie jednego schematu
        /// </summary>
        /// <param name="kontekstPolaczenia">Kontekst połączenia do repozytorium</param>
        /// <param name="nazwaSchematu">Nazwa schematu w którym jest wykonywane pobranie metadanych</param>
        /// <returns>Kolekcja przechowująca nazwy klas oraz klucz jako nazwę tabeli</returns>
        public static Dictionary<string, Dictionary<string, string>> PobierzNazwyTabelZNazwamiKolumnIIchTypami(KontekstPolaczenia kontekstPolaczenia, string nazwaSchematu) 
        {
            return Polaczenie.Pobierz(kontekstPolaczenia, new DanePobrania<Dictionary<string, Dictionary<string, string>>> 
            {
                TypZapytania = TypZapytania.Tekst,
                Zapytanie = "select TABLE_NAME, COLUMN_NAME, DATA_TYPE from all_tab_columns where owner=:P0 order by TABLE_NAME, COLUMN_NAME",
                TworzenieParametrowZapytania = () => DaneWykonania.UtworzParametry<object>(nazwaSchematu),
                ObslugaWynikowZapytania = dr => 
                {
                    var wynik = new Dictionary<string, Dictionary<string, string>>();
                    string ostatniaNazwaTabeli = null;
                    Dictionary<string, string> kolumny = null;
                    while (dr.Read())
                    {
                        string nazwaTabeli = dr.GetString(0);
                        string nazwaKolumny = dr.GetString(1);
                        // This holds DATA_TYPE, not an identifier.
                        string idKolumny = dr.GetString(2);

                        if (string.IsNullOrEmpty(ostatniaNazwaTabeli) || !ostatniaNazwaTabeli.Equals(nazwaTabeli))
                        {
                            ostatniaNazwaTabeli = nazwaTabeli;
                            kolumny = new Dictionary<string, string>();
                            wynik.Add(ostatniaNazwaTabeli, kolumny);
                        }
                        kolumny.Add(nazwaKolumny, idKolumny);
                    }
                    return wynik;
                }
            });
        }

        /// <summary>
        /// Pobiera nazwy widokow bez schematu
        /// </summary>
        /// <param name="kontekstPolaczenia"></param>
        /// <param name="nazwaSchematu"></param>
        /// <returns></returns>
        public static List<string> PobierzNazwyWidokow(KontekstPolaczenia kontekstPolaczenia, string nazwaSchematu)
        {
            return Polaczenie.Pobierz(kontekstPolaczenia, new DanePobrania<List<string>>
            {
                TypZapytania = TypZapytania.Tekst,
                Zapytanie = "select VIEW_NAME from all_views where owner=:P0 order by VIEW_NAME",
                TworzenieParametrowZapytania = () => DaneWykonania.UtworzParametry<object>(nazwaSchematu),
                ObslugaWynikowZapytania = dr =>
                {
                    var wynik = new List<string>();
                    while (dr.Read())
                    {
                        wynik.Add(dr.GetString(0));
                    }
                    return wynik;
                }
            });
        }

        /// <summary>
        /// Pobiera liczbę obiektów kończących cykl życia na podstawie danych bufora
        /// </summary>
        /// <param name="kontekstPolaczenia"></param>
        /// <param name="nazwaSchematu"></param>
        /// <param name="nazwaKlasy"></param>
        /// <param name="idSesji"></param>
        /// <returns></returns>
        public static long PobierzLiczbeObiektowKonczacychCyklZycia(KontekstPolaczenia kontekstPolaczenia, string nazwaSchematu, string nazwaKlasy, string idSesji)
        {
            // Both end markers set means the lifecycle ends. The method below counts rows where
            // only the version ends.
            return Polaczenie.Pobierz(kontekstPolaczenia, new DanePobrania<long>
            {
                TypZapytania = TypZapytania.Tekst,
                Zapytanie = string.Format("select COUNT(1) FROM {0}.{1} WHERE IDSESJI=:P0 AND KONIECOBIEKT IS NOT NULL AND KONIECWERSJAOBIEKT IS NOT NULL", nazwaSchematu, nazwaKlasy),
                TworzenieParametrowZapytania = () => DaneWykonania.UtworzParametry<object>(idSesji),
                ObslugaWynikowZapytania = dr =>
                {
                    // COUNT always returns exactly one row. Oracle NUMBER is read as decimal.
                    dr.Read();
                    return Convert.ToInt64(dr.GetDecimal(0));
                }
            });
        }

        /// <summary>
        /// Pobiera liczbę obiektów kończących wersję na podstawie danych bufora
        /// </summary>
        /// <param name="kontekstPolaczenia"></param>
        /// <param name="nazwaSchematu"></param>
        /// <param name="nazwaKlasy"></param>
        /// <param name="idSesji"></param>
        /// <returns></returns>
        public static long PobierzLiczbeObiektowKonczacychWersje(KontekstPolaczenia kontekstPolaczenia, string nazwaSchematu, string nazwaKlasy, string idSesji)
        {
            return Polaczenie.Pobierz(kontekstPolaczenia, new DanePobrania<long>
            {
                TypZapytania = TypZapytania.Tekst,
                Zapytanie = string.Format("select COUNT(1) FROM {0}.{1} WHERE IDSESJI=:P0 AND KONIECOBIEKT IS NULL AND KONIECWERSJAOBIEKT IS NOT NULL", nazwaSchematu, nazwaKlasy),
                TworzenieParametrowZapytania = () => DaneWykonania.UtworzParametry<object>(idSesji),
                ObslugaWynikowZapytania = dr =>
                {
                    dr.Read();
                    return Convert.ToInt64(dr.GetDecimal(0));
                }
            });
        }

        /// <summary>
        /// Pobiera liczbe rozpoczynających nowy obiekt na podstawie danych ze schematu roboczego
        /// </summary>
        /// <param name="kontekstPolaczenia"></param>
        /// <param name="nazwaSchematu"></param>
        /// <param name="nazwaKlasy"></param>
        /// <param name="idSesji"></param>
        /// <returns>Liczba rozpoczynających nowy obiekt</returns>
        public static long PobierzLiczbeNowychObiektow(KontekstPolaczenia kontekstPolaczenia, string nazwaSchematu, string nazwaKlasy, string idSesji)
        {
            // A new object is an open row whose IDOBIEKTU has no version-ending row in the
            // session. For example, if id 7 has both an ending row and an open row, and id 8 has
            // only an open row, this returns 1 (id 8) and the new-version count returns 1 (id 7).
            return Polaczenie.Pobierz(kontekstPolaczenia, new DanePobrania<long>
            {
                TypZapytania = TypZapytania.Tekst,
                Zapytanie = string.Format("select COUNT(1) FROM {0}.{1} WHERE IDSESJI=:P0 AND KONIECOBIEKT IS NULL AND KONIECWERSJAOBIEKT IS NULL AND IDOBIEKTU NOT IN (SELECT IDOBIEKTU FROM {0}.{1} WHERE IDSESJI=:P0 AND KONIECWERSJAOBIEKT IS NOT NULL)", nazwaSchematu, nazwaKlasy),
                TworzenieParametrowZapytania = () => DaneWykonania.UtworzParametry<object>(idSesji),
                ObslugaWynikowZapytania = dr =>
                {
                    dr.Read();
                    return Convert.ToInt64(dr.GetDecimal(0));
                }
            });
        }

        /// <summary>
        /// Pobiera liczbe rozpoczynających nową wersję na podstawie danych ze schematu roboczego
        /// </summary>
        /// <param name="kontekstPolaczenia"></param>
        /// <param name="nazwaSchematu"></param>
        /// <param name="nazwaKlasy"></param>
        /// <param name="idSesji"></param>
        /// <returns></returns>
        public static long PobierzLiczbeNowychWersjiObiektow(KontekstPolaczenia kontekstPolaczenia, string nazwaSchematu, string nazwaKlasy, string idSesji)
        {
            return Polaczenie.Pobierz(kontekstPolaczenia, new DanePobrania<long>
            {
                TypZapytania = TypZapytania.Tekst,
                Zapytanie = string.Format("select COUNT(1) FROM {0}.{1} WHERE IDSESJI=:P0 AND KONIECOBIEKT IS NULL AND KONIECWERSJAOBIEKT IS NULL AND IDOBIEKTU IN (SELECT IDOBIEKTU FROM {0}.{1} WHERE IDSESJI=:P0 AND KONIECWERSJAOBIEKT IS NOT NULL)", nazwaSchematu, nazwaKlasy),
                TworzenieParametrowZapytania = () => DaneWykonania.UtworzParametry<object>(idSesji),
                ObslugaWynikowZapytania = dr =>
                {
                    dr.Read();
                    return Convert.ToInt64(dr.GetDecimal(0));
                }
            });
        }

        /// <summary>
        /// Pobiera liczbę obiektów kończących wersję obiektów bez nowej wersji na podstawie danych z bufora
        /// </summary>
        /// <param name="kontekstPolaczenia"></param>
        /// <param name="nazwaSchematu"></param>
        /// <param name="nazwaKlasy"></param>
        /// <param name="idSesji"></param>
        /// <returns></returns>
        public static long PobierzLiczbeObiektowKonczacychWersjeObiektowBezNowejWersji(KontekstPolaczenia kontekstPolaczenia, string nazwaSchematu, string nazwaKlasy, string idSesji)
        {
            // A NULL IDOBIEKTU among the subquery rows makes NOT IN match nothing, and the count
            // becomes 0. The same applies to the new-object count.
            return Polaczenie.Pobierz(kontekstPolaczenia, new DanePobrania<long>
            {
                TypZapytania = TypZapytania.Tekst,
                Zapytanie = string.Format("select COUNT(1) FROM {0}.{1} WHERE IDSESJI=:P0 AND KONIECOBIEKT IS NULL AND KONIECWERSJAOBIEKT IS NOT NULL AND IDOBIEKTU NOT IN (SELECT IDOBIEKTU FROM {0}.{1} WHERE IDSESJI=:P0 AND KONIECOBIEKT IS NULL AND KONIECWERSJAOBIEKT IS NULL)", nazwaSchematu, nazwaKlasy),
                TworzenieParametrowZapytania = () => DaneWykonania.UtworzParametry<object>(idSesji),
                ObslugaWynikowZapytania = dr =>
                {
                    dr.Read();
                    return Convert.ToInt64(dr.GetDecimal(0));
                }
            });
        }

        /// <summary>
        /// Pobiera liczbę obiektów sesji
        /// </summary>
        /// <param name="kontekstPolaczenia"></param>
        /// <param name="nazwaSchematu"></param>
        /// <param name="nazwaKlasy"></param>
        /// <param name="idSesji"></param>
        /// <returns></returns>
        public static long PobierzLiczbeObiektow(KontekstPolaczenia kontekstPolaczenia, string nazwaSchematu, string nazwaKlasy, string idSesji)
        {
            return Polaczenie.Pobierz(kontekstPolaczenia, new DanePobrania<long>
            {
                TypZapytania = TypZapytania.Tekst,
                Zapytanie = string.Format("select COUNT(1) FROM {0}.{1} WHERE IDSESJI=:P0", nazwaSchematu, nazwaKlasy),
                TworzenieParametrowZapytania = () => DaneWykonania.UtworzParametry<object>(idSesji),
                ObslugaWynikowZapytania = dr =>
                {
                    dr.Read();
                    return Convert.ToInt64(dr.GetDecimal(0));
                }
            });
        }

        /// <summary>
        /// Aktualizuje obiekty kończące wersję i kończących cykl życia w schemacie docelowym
        /// </summary>
        /// <param name="kontekstPolaczenia"></param>
        /// <param name="nazwaSchematuZrodlowego"></param>
        /// <param name="nazwaSchematuDocelowego"></param>
        /// <param name="nazwaKlasy"></param>
        /// <param name="idSesji"></param>
        /// <returns></returns>
        public static long AktualizacjaStanowObiektowKonczacychWersjeIKonczacychCyklZycia(KontekstPolaczenia kontekstPolaczenia, string nazwaSchematuZrodlowego,
            string nazwaSchematuDocelowego, string nazwaKlasy, string idSesji, bool czyKopiowacInformacjeOPodstawiePrawnejUsuniecia)
        {
            // Copies the end markers and the current session id from buffer rows onto target rows
            // with the same IDOBIEKTU and WERSJAID. WHERE EXISTS limits the update to matched
            // rows, so unmatched target rows are not overwritten with NULL. More than one buffer
            // row for the same pair in a session makes the subquery return several rows, and
            // Oracle rejects the statement.
            string zapytanie;
            // With this flag set, legal-basis columns are copied only when the object's lifecycle
            // ends. Otherwise the target keeps its own values.
            if (czyKopiowacInformacjeOPodstawiePrawnejUsuniecia)
                zapytanie = "\r\nUPDATE {1}.{2} DST\r\n   SET (KONIECWERSJAOBIEKT, KONIECOBIEKT, IDSESJI, PPRAWUSOBIEKTU_REF, PPRAWUSOBIEKTU_IDOBIEKTU)\r\n       = (SELECT SRC.KONIECWERSJAOBIEKT, SRC.KONIECOBIEKT, :P0,\r\n                 CASE\r\n                   WHEN SRC.KONIECOBIEKT IS NOT NULL THEN SRC.PPRAWUSOBIEKTU_REF\r\n                   ELSE DST.PPRAWUSOBIEKTU_REF\r\n                 END,\r\n                 CASE\r\n                   WHEN SRC.KONIECOBIEKT IS NOT NULL THEN SRC.PPRAWUSOBIEKTU_IDOBIEKTU\r\n                   ELSE DST.PPRAWUSOBIEKTU_IDOBIEKTU\r\n                 END\r\n            FROM {0}.{2} SRC\r\n           WHERE SRC.KONIECWERSJAOBIEKT IS NOT NULL AND SRC.IDOBIEKTU=DST.IDOBIEKTU AND SRC.WERSJAID=DST.WERSJAID AND SRC.IDSESJI=:P0)\r\n WHERE EXISTS ( SELECT 1\r\n                  FROM {0}.{2} SRC\r\n                 WHERE SRC.IDOBIEKTU=DST.IDOBIEKTU AND SRC.WERSJAID=DST.WERSJAID AND SRC.KONIECWERSJAOBIEKT IS NOT NULL AND SRC.IDSESJI=:P0)";
            else
                zapytanie = "\r\nUPDATE {1}.{2} DST\r\n   SET (KONIECWERSJAOBIEKT, KONIECOBIEKT, IDSESJI)\r\n       = (SELECT SRC.KONIECWERSJAOBIEKT, SRC.KONIECOBIEKT, :P0\r\n            FROM {0}.{2} SRC\r\n           WHERE SRC.KONIECWERSJAOBIEKT IS NOT NULL AND SRC.IDOBIEKTU=DST.IDOBIEKTU AND SRC.WERSJAID=DST.WERSJAID AND SRC.IDSESJI=:P0)\r\n WHERE EXISTS ( SELECT 1\r\n                  FROM {0}.{2} SRC\r\n                 WHERE SRC.IDOBIEKTU=DST.IDOBIEKTU AND SRC.WERSJAID=DST.WERSJAID AND SRC.KONIECWERSJAOBIEKT IS NOT NULL AND SRC.IDSESJI=:P0)";

            var zprf = string.Format(zapytanie, nazwaSchematuZrodlowego, nazwaSchematuDocelowego, nazwaKlasy);
            return Polaczenie.Pobierz(kontekstPolaczenia, new DanePobrania<long>
            {
                TypZapytania = TypZapytania.Tekst,
                Zapytanie = zprf,
                TworzenieParametrowZapytania = () => DaneWykonania.UtworzParametry<object>(idSesji),
                ObslugaWynikowZapytania = dr =>
                {
                    return Convert.ToInt64(dr.RecordsAffected);
                }
            });
        }

        /// <summary>
        /// Aktualizuje atrybuty obiektów kończących wersję i kończących cykl życia na podstawie nadrzędnej klasy
        /// </summary>
        /// <param name="kontekstPolaczenia"></param>
        /// <param name="nazwaSchematuZrodlowego">Nazwa schematu źródłowego</param>
        /// <param name="nazwaSchematuDocelowego">Nazwa schematu docelowego</param>
        /// <param name="nazwaKlasy">Nazwa klasy podległej nadrzędnej</param>
        /// <param name="nazwaKlasyNadrzednej">Nazwa klasy nadrzędnej</param>
        /// <param name="idSesji">ID bieżącej sesji</param>
        public static long AktualizacjaStanowObiektowKonczacychWersjeIKonczacychCyklZyciaWKlasieNadrzednej(KontekstPolaczenia kontekstPolaczenia, string nazwaSchematuZrodlowego,
            string nazwaSchematuDocelowego, string nazwaKlasy, string nazwaKlasyNadrzednej, string idSesji)
        {
            // Child rows are matched through the <parent>_IDOBIEKTU column and STARTWERSJAOBIEKT
            // rather than WERSJAID. The parent class name is used both as a table name and as a
            // column prefix.
            var zprf = string.Format(@"UPDATE {1}.{2} DST SET (KONIECWERSJAOBIEKT, KONIECOBIEKT, IDSESJI) = (SELECT SRC.KONIECWERSJAOBIEKT, SRC.KONIECOBIEKT, :P0 FROM {0}.{3} SRC WHERE SRC.KONIECWERSJAOBIEKT IS NOT NULL AND SRC.IDOBIEKTU=DST.{3}_IDOBIEKTU AND SRC.STARTWERSJAOBIEKT=DST.STARTWERSJAOBIEKT AND SRC.IDSESJI=:P0) WHERE EXISTS ( SELECT 1 FROM {0}.{3} SRC WHERE SRC.KONIECWERSJAOBIEKT IS NOT NULL AND SRC.IDOBIEKTU=DST.{3}_IDOBIEKTU AND SRC.STARTWERSJAOBIEKT=DST.STARTWERSJAOBIEKT AND SRC.IDSESJI=:P0)", nazwaSchematuZrodlowego, nazwaSchematuDocelowego, nazwaKlasy, nazwaKlasyNadrzednej);
            return Polaczenie.Pobierz(kontekstPolaczenia, new DanePobrania<long>
            {
                TypZapytania = TypZapytania.Tekst,
                Zapytanie = zprf,
                TworzenieParametrowZapytania = () => DaneWykonania.UtworzParametry<object>(idSesji),
                ObslugaWynikowZapytania = dr =>
                {
                    return Convert.ToInt64(dr.RecordsAffected);
                }
            });
        }

        /// <summary>
        /// Dodaje nowe obiekty i obiekty tylko z nową wersją
        /// </summary>
        /// <param name="kontekstPolaczenia"></param>
        /// <param name="nazwaSchematuZrodlowego">Nazwa schematu źródłowego</param>
        /// <param name="nazwaSchematuDocelowego">Nazwa schematu docelowego</param>
        /// <param name="nazwaKlasy">Nazwa klasy</param>
        /// <param name="metadaneZrodlowejKlasyObiektow"></param>
        /// <param name="metadaneDocelowejKlasyObiektow"></param>
        /// <param name="idSesji">ID bieżącej sesji</param>
        public static long DodanieNowychObiektowINowychWersjiObiektow(KontekstPolaczenia kontekstPolaczenia, string nazwaSchematuZrodlowego, string nazwaSchematuDocelowego, string nazwaKlasy, List<string> metadaneZrodlowejKlasyObiektow, List<string> metadaneDocelowejKlasyObiektow, string idSesji)
        {
            string zprf;
            // Without Ogr2Ogr, source and target must use identical column names, and no
            // converters apply. Intersect keeps source order and drops duplicates.
            if (!Ogr2Ogr.Uzyc())
            {
                var zpr = string.Join(",", metadaneZrodlowejKlasyObiektow.Intersect(metadaneDocelowejKlasyObiektow.Where(metadana => !metadana.Equals("ID", StringComparison.InvariantCultureIgnoreCase))));
                // Only buffer rows with neither end marker are inserted. Closing rows are handled
                // by the update methods.
                zprf = string.Format(@"insert into {1}.{2}({3}) select {3} from {0}.{2} where IDSESJI=:P0 and KONIECOBIEKT IS NULL AND KONIECWERSJAOBIEKT IS NULL", nazwaSchematuZrodlowego, nazwaSchematuDocelowego, nazwaKlasy, zpr);
            }
            else
            {
                List<string> zrodlowaListaAtrybutow;
                List<string> docelowaListaAtrybutow;
                PrzygotujNazwyKolumn(nazwaKlasy, metadaneZrodlowejKlasyObiektow, metadaneDocelowejKlasyObiektow, out zrodlowaListaAtrybutow, out docelowaListaAtrybutow);
                // The column lists come from the parallel lists prepared above. If no column
                // matches, both lists are empty and the database rejects the statement.
                zprf = string.Format(@"insert into {1}.{2}({3}) select {4} from {0}.{2} src_t where IDSESJI=:P0 and KONIECOBIEKT IS NULL AND KONIECWERSJAOBIEKT IS NULL", nazwaSchematuZrodlowego, nazwaSchematuDocelowego, nazwaKlasy, string.Join(",", docelowaListaAtrybutow), string.Join(",", zrodlowaListaAtrybutow));
            }
            return Polaczenie.Pobierz(kontekstPolaczenia, new DanePobrania<long>
            {
                TypZapytania = TypZapytania.Tekst,
                Zapytanie = zprf,
                TworzenieParametrowZapytania = () => DaneWykonania.UtworzParametry<object>(idSesji),
                ObslugaWynikowZapytania = dr =>
                {
                    return Convert.ToInt64(dr.RecordsAffected);
                }
            });
        }

        /// <summary>
        /// Dodaje wszystkie nowe obiekty
        /// </summary>
        /// <param name="kontekstPolaczenia"></param>
        /// <param name="nazwaSchematuZrodlowego">Nazwa schematu źródłowego</param>
        /// <param name="nazwaSchematuDocelowego">Nazwa schematu docelowego</param>
        /// <param name="nazwaKlasy">Nazwa klasy</param>
        /// <param name="metadaneZrodlowejKlasyObiektow"></param>
        /// <param name="metadaneDocelowejKlasyObiektow"></param>
        /// <param name="idSesji">ID bieżącej sesji</param>
        public static long DodanieNowychObiektow(KontekstPolaczenia kontekstPolaczenia, string nazwaSchematuZrodlowego, string nazwaSchematuDocelowego, string nazwaKlasy, List<string> metadaneZrodlowejKlasyObiektow, List<string> metadaneDocelowejKlasyObiektow, string idSesji)
        {
            string zprf;
            if (!Ogr2Ogr.Uzyc())
            {
                var zpr = string.Join(",", metadaneZrodlowejKlasyObiektow.Intersect(metadaneDocelowejKlasyObiektow.Where(metadana => !metadana.Equals("ID", StringComparison.InvariantCultureIgnoreCase))));
                // Unlike the method above, this inserts every session row, including rows carrying
                // end markers.
                zprf = string.Format(@"insert into {1}.{2}({3}) select {3} from {0}.{2} where IDSESJI=:P0", nazwaSchematuZrodlowego, nazwaSchematuDocelowego, nazwaKlasy, zpr);
            }
            else
            {
                List<string> zrodlowaListaAtrybutow;
                List<string> docelowaListaAtrybutow;
                PrzygotujNazwyKolumn(nazwaKlasy, metadaneZrodlowejKlasyObiektow, metadaneDocelowejKlasyObiektow, out zrodlowaListaAtrybutow, out docelowaListaAtrybutow);
                zprf = string.Format(@"insert into {1}.{2}({3}) select {4} from {0}.{2} src_t where IDSESJI=:P0", nazwaSchematuZrodlowego, nazwaSchematuDocelowego, nazwaKlasy, string.Join(",", docelowaListaAtrybutow), string.Join(",", zrodlowaListaAtrybutow));
            }
            return Polaczenie.Pobierz(kontekstPolaczenia, new DanePobrania<long>
            {
                TypZapytania = TypZapytania.Tekst,
                Zapytanie = zprf,
                TworzenieParametrowZapytania = () => DaneWykonania.UtworzParametry<object>(idSesji),
                ObslugaWynikowZapytania = dr =>
                {
                    return Convert.ToInt64(dr.RecordsAffected);
                }
            });
        }

        /// <summary>
        /// Ustala status dla operacji dodawania i usuwania numerów PESEL
        /// </summary>
        /// <param name="kontekstPolaczenia"></param>
        /// <param name="nazwaSchematu"></param>
        /// <param name="idSesji"></param>
        public static long OznaczNumeryPeselDoDodania(KontekstPolaczenia kontekstPolaczenia, string nazwaSchematu, string idSesji)
        {
            // Moves subscriptions in status 2 or 3 back to 0 when the session holds an open person
            // with that PESEL. Unlike the insert below, this step applies no checksum test. A
            // rerun changes nothing, because updated rows are no longer in status 2 or 3.
            string zapytanie = string.Format("UPDATE SUBSKRYPCJA_PESEL SP SET SP.STATUS=0 WHERE SP.NUMER_PESEL IN (SELECT PESEL FROM {0}.EGB_OsobaFizyczna A WHERE A.IDSESJI=:P0 AND A.PESEL IS NOT NULL AND A.KONIECOBIEKT IS NULL AND A.KONIECWERSJAOBIEKT IS NULL) AND SP.STATUS IN (2,3)", nazwaSchematu);

            long iloscOperacji = Polaczenie.Pobierz(kontekstPolaczenia, new DanePobrania<long>
            {
                TypZapytania = TypZapytania.Tekst,
                Zapytanie = zapytanie,
                TworzenieParametrowZapytania = () => DaneWykonania.UtworzParametry<object>(idSesji),
                ObslugaWynikowZapytania = dr =>
                {
                    return Convert.ToInt64(dr.RecordsAffected);
                }
            });

            // Inserts a PESEL only if it is 11 digits and passes the weighted checksum (weights
            // 1,3,7,9 repeating, last digit weighted 1), where the total must be a multiple of 10.
            // For example, if the first ten digits weigh in at 127, the last digit must be 3.
            // DISTINCT and NOT EXISTS keep one row per number, both within the session and across
            // the table.
            zapytanie = string.Format("INSERT INTO SUBSKRYPCJA_PESEL(NUMER_PESEL,STATUS) SELECT DISTINCT PESEL,0 FROM {0}.EGB_OsobaFizyczna A WHERE A.IDSESJI=:P0 AND A.PESEL IS NOT NULL AND LENGTH(TRIM(TRANSLATE(A.PESEL, '0123456789', ' '))) IS NULL AND LENGTH(REPLACE(A.PESEL, ' ', '')) = 11 AND MOD(TO_NUMBER(SUBSTR(PESEL, 1, 1)) * 1 + TO_NUMBER(SUBSTR(PESEL, 2, 1)) * 3 + TO_NUMBER(SUBSTR(PESEL, 3, 1)) * 7 + TO_NUMBER(SUBSTR(PESEL, 4, 1)) * 9 + TO_NUMBER(SUBSTR(PESEL, 5, 1)) * 1 + TO_NUMBER(SUBSTR(PESEL, 6, 1)) * 3 + TO_NUMBER(SUBSTR(PESEL, 7, 1)) * 7 + TO_NUMBER(SUBSTR(PESEL, 8, 1)) * 9 + TO_NUMBER(SUBSTR(PESEL, 9, 1)) * 1 + TO_NUMBER(SUBSTR(PESEL, 10, 1)) * 3 + TO_NUMBER(SUBSTR(PESEL, 11, 1)) * 1 , 10) = 0 AND KONIECOBIEKT IS NULL AND A.KONIECWERSJAOBIEKT IS NULL AND NOT EXISTS (SELECT 1 FROM SUBSKRYPCJA_PESEL WHERE NUMER_PESEL=A.PESEL)", nazwaSchematu);
            iloscOperacji += Polaczenie.Pobierz(kontekstPolaczenia, new DanePobrania<long>
            {
                TypZapytania = TypZapytania.Tekst,
                Zapytanie = zapytanie,
                TworzenieParametrowZapytania = () => DaneWykonania.UtworzParametry<object>(idSesji),
                ObslugaWynikowZapytania = dr =>
                {
                    return Convert.ToInt64(dr.RecordsAffected);
                }
            });

            // The sum of reactivated and newly inserted subscriptions.
            return iloscOperacji;
        }

        /// <summary>
        /// Oznacza numery PESEL, które będą usunięte
        /// </summary>
        /// <param name="kontekstPolaczenia"></param>
        /// <param name="nazwaZrodlowegoSchematu"></param>
        /// <param name="nazwaDocelowegoSchematu"></param>
        /// <param name="idSesji"></param>
        public static long OznaczNumeryPeselDoUsuniecia(KontekstPolaczenia kontekstPolaczenia, string nazwaZrodlowegoSchematu, string nazwaDocelowegoSchematu, string idSesji)
        {
            // Moves status 0 or 1 to 2 only when the buffer ends the person's lifecycle and the
            // target schema holds no open person with the same PESEL. The result depends on the
            // target's state at call time.
            return Polaczenie.Pobierz(kontekstPolaczenia, new DanePobrania<long>
            {
                TypZapytania = TypZapytania.Tekst,
                Zapytanie = string.Format("UPDATE SUBSKRYPCJA_PESEL SP SET SP.STATUS=2 WHERE SP.NUMER_PESEL IN (SELECT PESEL FROM {0}.EGB_OsobaFizyczna SRC WHERE SRC.IDSESJI=:P0 AND SRC.PESEL IS NOT NULL AND SRC.KONIECOBIEKT IS NOT NULL AND SRC.KONIECWERSJAOBIEKT IS NOT NULL AND NOT EXISTS (SELECT 1 FROM {1}.EGB_OsobaFizyczna DST WHERE SRC.PESEL=DST.PESEL AND DST.KONIECOBIEKT IS NULL AND DST.KONIECWERSJAOBIEKT IS NULL)) AND SP.STATUS IN (0,1)", nazwaZrodlowegoSchematu, nazwaDocelowegoSchematu),
                TworzenieParametrowZapytania = () => DaneWykonania.UtworzParametry<object>(idSesji),
                ObslugaWynikowZapytania = dr =>
                {
                    return Convert.ToInt64(dr.RecordsAffected);
                }
            });
        }

        /// <summary>
        /// Zakończenie zasilania schematu danych
        /// </summary>
        /// <param name="kontekstPolaczenia"></param>
        /// <param name="nazwaSchematu"></param>
        /// <param name="idSesji"></param>
        public static void ZakonczenieZasilenia(KontekstPolaczenia kontekstPolaczenia, string nazwaSchematu, string idSesji)
        {
            Polaczenie.Wykonaj(kontekstPolaczenia, new DaneWykonania
            {
                TypZapytania = TypZapytania.Procedura,
                Zapytanie = string.Format("{0}.ZASILENIE_PKG.ZakonczZasilenie", nazwaSchematu),
                TworzenieParametrowZapytania = () => DaneWykonania.UtworzParametry<object>(idSesji)
            });
        }

        /// <summary>
        /// Uruchamia przeliczenie danych pomocniczych
        /// </summary>
        /// <param name="kontekstPolaczenia"></param>
        /// <param name="nazwaSchematu"></param>
        /// <param name="idSesji"></param>
        public static void AktualizacjaDanychPomocnicznych(KontekstPolaczenia kontekstPolaczenia, string nazwaSchematu, string idSesji)
        {
            Polaczenie.Wykonaj(kontekstPolaczenia, new DaneWykonania
            {
                TypZapytania = TypZapytania.Procedura,
                Zapytanie = string.Format("{0}.Dane_pomocnicze_pkg.Aktualizuj", nazwaSchematu),
                TworzenieParametrowZapytania = () => DaneWykonania.UtworzParametry<object>(idSesji, 1, 0)
            });
        }

        /// <summary>
        /// Usuwa dane z bufora po operacjach poprzez wykonanie instrukcji delete
        /// </summary>
        /// <param name="kontekstPolaczenia"></param>
        /// <param name="nazwaSchematu"></param>
        /// <param name="nazwaKlasy"></param>
        /// <param name="idSesji"></param>
        public static long UsunDaneZBufora(KontekstPolaczenia kontekstPolaczenia, string nazwaSchematu, string nazwaKlasy, string idSesji)
        {
            // Removes only rows of this session.
            var zapytanie = string.Format(@"delete from {0}.{1} where IDSESJI=:P0", nazwaSchematu, nazwaKlasy);
            return Polaczenie.Pobierz(kontekstPolaczenia, new DanePobrania<long>
            {
                TypZapytania = TypZapytania.Tekst,
                Zapytanie = zapytanie,
                TworzenieParametrowZapytania = () => DaneWykonania.UtworzParametry<object>(idSesji),
                ObslugaWynikowZapytania = dr =>
                {
                    return Convert.ToInt64(dr.RecordsAffected);
                }
            });
        }

        /// <summary>
        /// Usuwa wszystkie dane z bufora
        /// </summary>
        /// <param name="kontekst"></param>
        public static void UsunWszystkieDaneZBufora(KontekstPolaczenia kontekst)
        {
            // Takes no session id, so the whole buffer is cleared.
            Polaczenie.Wykonaj(kontekst, new DaneWykonania
            {
                TypZapytania = TypZapytania.Procedura,
                Zapytanie = "SYS_BUFOR.BUFOR_PKG.USUNWSZYSTKIEDANE"
            });
        }

        /// <summary>
        /// Usuwa wszystkie dane z repozytorium
        /// </summary>
        /// <param name="kontekst"></param>
        public static void UsunWszystkieDaneZRepozytorium(KontekstPolaczenia kontekst)
        {
            // Takes no session id, so the whole repository is cleared.
            Polaczenie.Wykonaj(kontekst, new DaneWykonania
            {
                TypZapytania = TypZapytania.Procedura,
                Zapytanie = "SYS_DANE.ZASILENIE_PKG.USUNWSZYSTKIEDANE"
            });
        }

        /// <summary>
        /// Wyszukuje osoby na podstawie numeru PESEL
        /// </summary>
        /// <param name="kontekstPolaczenia"></param>
        /// <param name="numerPesel">Numer PESEL</param>
        /// <param name="nazwaSchematu"></param>
        /// <returns>Kolekcja metadanych obiektu</returns>
        public static List<MetadaneObiektu> ZnajdzOsobyNaPodstawieNumeruPesel(KontekstPolaczenia kontekstPolaczenia, string numerPesel, string nazwaSchematu)
        {
            // Only rows without a version end are read. One PESEL can yield several rows.
            var zapytanie = string.Format("SELECT ID, SYSTEM_ID FROM {0}.EGB_OsobaFizyczna WHERE PESEL=:P0 AND KONIECWERSJAOBIEKT IS NULL", nazwaSchematu);
            return Polaczenie.Pobierz(kontekstPolaczenia, new DanePobrania<List<MetadaneObiektu>>
            {
                TypZapytania = TypZapytania.Tekst,
                Zapytanie = zapytanie,
                TworzenieParametrowZapytania = () => DaneWykonania.UtworzParametry<object>(numerPesel),
                ObslugaWynikowZapytania = dr => dr.OdczytajListeRekordowBazy(OdczytajOsobe)
            });
        }

        #endregion

        #region " Metody pomocnicze "

        /// <summary>
        /// Konwertuje kolumne wg mapowania
        /// </summary>
        /// <param name="nazwaTabeli"></param>
        /// <param name="nazwaKolumny"></param>
        /// <returns></returns>
        private static string KonwertujKolumne(string nazwaTabeli, string nazwaKolumny)
        {
            string wynik;
            // The table-specific key wins over the wildcard. For table T and column C, "T.C" is
            // tried before "*.C". With the date converter, C becomes TO_DATE(C, ...). A column
            // with no entry is returned unchanged.
            if (konwersjaNazwKolumn.TryGetValue(string.Format("{0}.{1}", nazwaTabeli, nazwaKolumny), out wynik))
            {
                // The format string must contain only {0}-style placeholders. Any other unescaped
                // brace makes string.Format throw here.
                return string.Format(wynik, nazwaKolumny);
            }
            if (konwersjaNazwKolumn.TryGetValue(string.Format("*.{0}", nazwaKolumny), out wynik))
            {
                return string.Format(wynik, nazwaKolumny);
            }
            return nazwaKolumny;
        }

        /// <summary>
        /// Odczytuje osobę na podstawie wypełnienia wiersza
        /// </summary>
        /// <param name="dr"></param>
        /// <returns></returns>
        private static MetadaneObiektu OdczytajOsobe(Oracle.DataAccess.Client.OracleDataReader dr)
        {
            // GetString throws when SYSTEM_ID is NULL.
            return new MetadaneObiektu()
            {
                Id = Convert.ToInt64(dr["ID"]),
                KodSystemu = dr.GetString(dr.GetOrdinal("SYSTEM_ID"))
            };
        }

        /// <summary>
        /// Zapisuje listę konwerterów
        /// </summary>
        /// <param name="kolumnyKonwertera">Nazwa</param>
        /// <param name="konwerter">Konwerter</param>
        private static void ZapiszKonwertery(string kolumnyKonwertera, string konwerter)
        {
            if (!string.IsNullOrEmpty(kolumnyKonwertera))
            {
                // Entries are split on "|||" with empty entries dropped. Surrounding spaces are
                // not trimmed and become part of the key.
                foreach (var nazwaKolumny in kolumnyKonwertera.Split(new[] { "|||" }, StringSplitOptions.RemoveEmptyEntries))
                {
                    // Add throws on a duplicate key. A column listed in two converter settings, or
                    // twice in one, makes the static constructor fail, and the whole type becomes
                    // unusable for the rest of the process. Built-in converters are registered
                    // first, so an additional converter cannot override one of them for the same
                    // key.
                    konwersjaNazwKolumn.Add(nazwaKolumny, konwerter);
                }
            }
        }

        /// <summary>
        /// Zapisuje listę konwerterów dodatkowych
        /// </summary>
        /// <param name="kolumnyKonwertera">Nazwa</param>
        private static void ZapiszKonwerteryDodatkowe(string kolumnyKonwertera)
        {
            if (!string.IsNullOrEmpty(kolumnyKonwertera))
            {
                foreach (var nazwaKolumny in kolumnyKonwertera.Split(new[] { "|||" }, StringSplitOptions.RemoveEmptyEntries))
                {
                    // Each entry must have the form key---format. An entry without "---" yields a
                    // single part, so reading index 1 throws inside the static constructor. Any
                    // parts after the second are ignored.
                    var kolumnaKonwersja = nazwaKolumny.Split(new[] { "---" }, StringSplitOptions.RemoveEmptyEntries);
                    konwersjaNazwKolumn.Add(kolumnaKonwersja[0], kolumnaKonwersja[1]);
                }
            }
        }

        /// <summary>
        /// Wycofuje dane zasielnia odnawiając odpowiedni wpis w schemacie archiwisty oraz
        /// schemacie danych
        /// </summary>
        /// <param name="kontekstPolaczenia"> Kontekst połączenia </param>
        /// <param name="nazwaSchematuDanych"> Nazwa schematu danych </param>
        /// <param name="nazwaSchematuArchiwisty"> Nazwa schematu archiwisty </param>
        /// <param name="idSesji"> Id sesji </param>
        /// <param name="kodTerytPowiatu">Kod TERYT powiatu </param>
        /// <param name="zatwierdzoneDaneNadchodzenia">Czy niezatwierdzone dane nadchodzenia?</param>
        public static void WycofajDaneZasielnia(
            KontekstPolaczenia kontekstPolaczenia, 
            string nazwaSchematuDanych, 
            string nazwaSchematuArchiwisty, 
            string idSesji, 
            string kodTerytPowiatu,
            bool zatwierdzoneDaneNadchodzenia)
        {
            // The archive procedure's work is committed before the refresh, because the refresh
            // must see it. Both commits also commit anything else left pending on this context.
            Polaczenie.Wykonaj(kontekstPolaczenia, new DaneWykonania
            {
                TypZapytania = TypZapytania.Procedura,
                Zapytanie = string.Format("{0}.ARCHIWUM_PKG.Archiwizuj_Jedno_Zasilenie", nazwaSchematuArchiwisty),
                TworzenieParametrowZapytania = () => DaneWykonania.UtworzParametry<object>(idSesji, 1, 0)
            });
            kontekstPolaczenia.Zatwierdz(); // bez tego nie widzi danych w repozytorium roboczym

            //Odnawia dane dla powiatu
            Polaczenie.Wykonaj(kontekstPolaczenia, new DaneWykonania
            {
                TypZapytania = TypZapytania.Procedura,
                Zapytanie = string.Format("{0}.Dane_pomocnicze_pkg.odnowDlaPowiatu", nazwaSchematuDanych),
                TworzenieParametrowZapytania = () => DaneWykonania.UtworzParametry<object>(kodTerytPowiatu, zatwierdzoneDaneNadchodzenia ? 1 : 0)
            });
            // Commits the refresh, so the method leaves no open transaction behind.
            kontekstPolaczenia.Zatwierdz();
        }

        /// <summary>
        /// Blokuje dane do zapisu
        /// </summary>
        /// <param name="kontekstPolaczenia"></param>
        /// <param name="kodDanych"></param>
        /// <param name="nazwaOperacji"></param>
        public static long ZablokujDaneDoZapisu(KontekstPolaczenia kontekstPolaczenia, string kodDanych, string nazwaOperacji)
        {
            // The returned number is what OdblokujDane later expects. Only values above zero get
            // released there.
            return Polaczenie.Pobierz(kontekstPolaczenia, new DanePobrania<long>
            {
                TypZapytania = TypZapytania.Tekst,
                Zapytanie = string.Format(@"select LOCK_PKG.REQUEST (:0,:1, 0) from dual"),
                TworzenieParametrowZapytania = () => DaneWykonania.UtworzParametry<object>(kodDanych, nazwaOperacji),
                ObslugaWynikowZapytania = dr =>
                {
                    dr.Read();
                    return Convert.ToInt64(dr.GetDecimal(0));
                }
            });
        }

        /// <summary>
        /// Przywraca stan blokady danych do zapisu
        /// </summary>
        /// <param name="kontekstPolaczenia"></param>
        /// <param name="idBlokady"></param>
        public static void OdblokujDane(KontekstPolaczenia kontekstPolaczenia, ref long idBlokady)
        {
            //W sytuacji kiedy dane jeszcze nie powstają operacje blokości nie mogą być przeprowadzone. 
            //Należy o tym pamiętać podczas wprowadzania ewentualnych zmian w kodzie. 
            var id = idBlokady;
            // Only a positive id is treated as a held lock. Zeroing it afterwards makes a second
            // call a no-op.
            if (idBlokady > 0)
            {
                Polaczenie.Wykonaj(kontekstPolaczenia, new DaneWykonania
                {
                    TypZapytania = TypZapytania.Procedura,
                    Zapytanie = string.Format(@"LOCK_PKG.RELEASE"),
                    TworzenieParametrowZapytania = () => DaneWykonania.UtworzParametry<object>(id)
                });
                idBlokady = 0;
            }
        }
        #endregion
    }
}
