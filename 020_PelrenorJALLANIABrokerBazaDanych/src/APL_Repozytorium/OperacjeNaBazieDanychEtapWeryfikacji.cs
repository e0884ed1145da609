/*
 * Checks one session's rows in a source schema table against the table of the same name in a
 * target schema, and reports the rows that break a rule. Each public static method puts the schema
 * and table names into an Oracle SQL string, binds the session id as :P0, and runs the query
 * through the connection context's Pobierz. Each result row becomes an IdentyfikatorObiektu
 * through one of two private readers. The occurrence checks also return, for each reported object,
 * the newest WERSJAID held in the target. The state checks build a column-by-column equality
 * condition from both tables' metadata dictionaries. No state is shared, so the methods can be
 * called in any order.
 */
using System.Linq;
using static JALLANIA.Wspolne.BazaDanych.Klient.Polaczenie;

namespace Pelrenor.JALLANIA.Broker.BazaDanych.Schematy.APL_Repozytorium
{
    public class OperacjeNaBazieDanychEtapWeryfikacji
    {
        /// <summary>
        /// Finds source rows of the session that close a version (KONIECWERSJAOBIEKT set) but not
        /// the object (KONIECOBIEKT null), where the target has no open row (both end columns null)
        /// with the same IDOBIEKTU and WERSJAID. Each such row is paired with the highest target
        /// WERSJAID for that object, or null when the target has no row for the object at all.
        /// </summary>
        public static System.Collections.Generic.List<System.Tuple<IdentyfikatorObiektu, System.DateTime?>> WeryfikujWystapieniaIdentyfikatorowObiektowKonczacychWersje(global::JALLANIA.Wspolne.BazaDanych.Klient.Polaczenie.KontekstPolaczenia kontekstPolaczenia, string nazwaSchematuZrodlowego, string nazwaSchematuDocelowego, string nazwaKlasyObiektow, string idSesji)
        {
            // The DST subquery uses DISTINCT over MAX ... OVER (PARTITION BY IDOBIEKTU), which
            // leaves one row per object, so the left join adds at most one row to each BLEDY row.
            return kontekstPolaczenia.Pobierz<System.Collections.Generic.List<System.Tuple<IdentyfikatorObiektu, System.DateTime?>>>(new global::JALLANIA.Wspolne.BazaDanych.Klient.Polaczenie.DanePobrania<System.Collections.Generic.List<System.Tuple<IdentyfikatorObiektu, System.DateTime?>>>()
            {
                // Schema and table names are formatted into the text because identifiers cannot be
                // bind variables, and only idSesji is passed as the :P0 parameter.
                TypZapytania = global::JALLANIA.Wspolne.BazaDanych.Klient.Polaczenie.TypZapytania.Tekst,
                Zapytanie = string.Format(@"
WITH
BLEDY AS (SELECT SRC.PRZESTRZENNAZW, SRC.LOKALNYID, SRC.WERSJAID, SRC.IDOBIEKTU, SRC.IDENTIFIER
                 FROM {0}.{2} SRC
                WHERE SRC.IDSESJI=:P0 AND SRC.KONIECWERSJAOBIEKT IS NOT NULL AND SRC.KONIECOBIEKT IS NULL
                      AND NOT EXISTS (SELECT 1
                                        FROM {1}.{2} DST
                                       WHERE DST.IDOBIEKTU=SRC.IDOBIEKTU AND DST.WERSJAID=SRC.WERSJAID AND DST.KONIECWERSJAOBIEKT IS NULL AND DST.KONIECOBIEKT IS NULL)
),
DST AS (SELECT DISTINCT IDOBIEKTU, MAX(WERSJAID) OVER (PARTITION BY IDOBIEKTU) WERSJAID
          FROM {1}.{2}
)
SELECT BLEDY.PRZESTRZENNAZW, BLEDY.LOKALNYID, BLEDY.WERSJAID, BLEDY.IDOBIEKTU, BLEDY.IDENTIFIER, DST.WERSJAID
  FROM BLEDY
  LEFT OUTER JOIN DST ON DST.IDOBIEKTU=BLEDY.IDOBIEKTU", nazwaSchematuZrodlowego, nazwaSchematuDocelowego, nazwaKlasyObiektow),
                TworzenieParametrowZapytania = () => global::JALLANIA.Wspolne.BazaDanych.Klient.Polaczenie.DaneWykonania.UtworzParametry<object>(idSesji),
                ObslugaWynikowZapytania = dr => dr.OdczytajListeRekordowBazy<System.Tuple<IdentyfikatorObiektu, System.DateTime?>>(OdczytajIdentyfikatorIWersje)
            });
        }

        /// <summary>
        /// Reports source rows that close a version but not the object, when no open target row
        /// with the same IDOBIEKTU and WERSJAID also matches on every compared column. This
        /// includes rows that have no target counterpart at all.
        /// </summary>
        public static System.Collections.Generic.List<IdentyfikatorObiektu> WeryfikujZgodnoscStanowObiektowKonczacychWersje(global::JALLANIA.Wspolne.BazaDanych.Klient.Polaczenie.KontekstPolaczenia kontekstPolaczenia, string nazwaSchematuZrodlowego, string nazwaSchematuDocelowego, string nazwaKlasyObiektow, System.Collections.Generic.Dictionary<string, string> metadaneZrodlowejKlasyObiektow, System.Collections.Generic.Dictionary<string, string> metadaneDocelowejKlasyObiektow, string idSesji)
        {
            // Keeps the source column names whose type is neither SDO_GEOMETRY nor CLOB (type
            // ignores case) and that are also target keys, then drops the technical columns. For
            // example, source {ID:NUMBER, NAZWA:VARCHAR2, GEOM:SDO_GEOMETRY, OPIS:CLOB} with
            // target keys {ID, NAZWA, GEOM} gives just NAZWA. Intersect and Except use the default
            // string comparer, so column names must have the same case in both dictionaries.
            var atrybuty = metadaneZrodlowejKlasyObiektow
                .Where(a => !a.Value.Equals("SDO_GEOMETRY", System.StringComparison.InvariantCultureIgnoreCase))
                .Where(a => !a.Value.Equals("CLOB", System.StringComparison.InvariantCultureIgnoreCase))
                .Select(a => a.Key)
                .Intersect(metadaneDocelowejKlasyObiektow.Select(a => a.Key))
                .Except(new[] { "ID", "KONIECWERSJAOBIEKT", "KONIECOBIEKT", "IDSESJI", "POW_KOD_TERYT", "SYSTEM_ID" });
            // Two NULLs count as equal here, because a plain = on NULL is never true in SQL. For
            // example, NAZWA becomes ((DST.NAZWA IS NULL AND SRC.NAZWA IS NULL) OR
            // DST.NAZWA=SRC.NAZWA), and the columns are joined with AND.
            var sprawdzanyWarunek = string.Join(" AND ", atrybuty.Select(atrybut => string.Format("((DST.{0} IS NULL AND SRC.{0} IS NULL) OR DST.{0}=SRC.{0})", atrybut)));

            // The condition sits inside NOT EXISTS, so a single differing compared column is
            // enough for the source row to be reported.
            return kontekstPolaczenia.Pobierz<System.Collections.Generic.List<IdentyfikatorObiektu>>(new global::JALLANIA.Wspolne.BazaDanych.Klient.Polaczenie.DanePobrania<System.Collections.Generic.List<IdentyfikatorObiektu>>()
            {
                TypZapytania = global::JALLANIA.Wspolne.BazaDanych.Klient.Polaczenie.TypZapytania.Tekst,
                Zapytanie = string.Format("SELECT SRC.PRZESTRZENNAZW, SRC.LOKALNYID, SRC.WERSJAID, SRC.IDOBIEKTU, SRC.IDENTIFIER FROM {0}.{2} SRC WHERE SRC.IDSESJI=:P0 AND SRC.KONIECWERSJAOBIEKT IS NOT NULL AND SRC.KONIECOBIEKT IS NULL AND NOT EXISTS (SELECT 1 FROM {1}.{2} DST WHERE DST.IDOBIEKTU=SRC.IDOBIEKTU AND DST.WERSJAID=SRC.WERSJAID AND DST.KONIECWERSJAOBIEKT IS NULL AND DST.KONIECOBIEKT IS NULL AND {3})",
                    nazwaSchematuZrodlowego, nazwaSchematuDocelowego, nazwaKlasyObiektow, sprawdzanyWarunek),
                TworzenieParametrowZapytania = () => global::JALLANIA.Wspolne.BazaDanych.Klient.Polaczenie.DaneWykonania.UtworzParametry<object>(idSesji),
                ObslugaWynikowZapytania = dr => dr.OdczytajListeRekordowBazy<IdentyfikatorObiektu>(OdczytajIdentyfikator)
            });
        }

        /// <summary>
        /// Same as the version-end occurrence check, except it selects source rows whose
        /// KONIECOBIEKT is also set. These are rows that end the object's life, not just one
        /// version of it.
        /// </summary>
        public static System.Collections.Generic.List<System.Tuple<IdentyfikatorObiektu, System.DateTime?>> WeryfikujWystapieniaIdentyfikatorowObiektowKonczacychCyklZycia(global::JALLANIA.Wspolne.BazaDanych.Klient.Polaczenie.KontekstPolaczenia kontekstPolaczenia, string nazwaSchematuZrodlowego, string nazwaSchematuDocelowego, string nazwaKlasyObiektow, string idSesji)
        {
            return kontekstPolaczenia.Pobierz<System.Collections.Generic.List<System.Tuple<IdentyfikatorObiektu, System.DateTime?>>>(new global::JALLANIA.Wspolne.BazaDanych.Klient.Polaczenie.DanePobrania<System.Collections.Generic.List<System.Tuple<IdentyfikatorObiektu, System.DateTime?>>>()
            {
                TypZapytania = global::JALLANIA.Wspolne.BazaDanych.Klient.Polaczenie.TypZapytania.Tekst,
                Zapytanie = string.Format(@"
WITH
BLEDY AS (SELECT SRC.PRZESTRZENNAZW, SRC.LOKALNYID, SRC.WERSJAID, SRC.IDOBIEKTU, SRC.IDENTIFIER
            FROM {0}.{2} SRC
           WHERE SRC.IDSESJI=:P0 AND SRC.KONIECWERSJAOBIEKT IS NOT NULL AND SRC.KONIECOBIEKT IS NOT NULL
                 AND NOT EXISTS (SELECT 1
                                   FROM {1}.{2} DST
                                  WHERE DST.IDOBIEKTU=SRC.IDOBIEKTU AND DST.WERSJAID=SRC.WERSJAID AND DST.KONIECWERSJAOBIEKT IS NULL AND DST.KONIECOBIEKT IS NULL)
),
DST AS (SELECT DISTINCT IDOBIEKTU, MAX(WERSJAID) OVER (PARTITION BY IDOBIEKTU) WERSJAID
          FROM {1}.{2}
)
SELECT BLEDY.PRZESTRZENNAZW, BLEDY.LOKALNYID, BLEDY.WERSJAID, BLEDY.IDOBIEKTU, BLEDY.IDENTIFIER, DST.WERSJAID
  FROM BLEDY
  LEFT OUTER JOIN DST ON DST.IDOBIEKTU=BLEDY.IDOBIEKTU", nazwaSchematuZrodlowego, nazwaSchematuDocelowego, nazwaKlasyObiektow),
                TworzenieParametrowZapytania = () => global::JALLANIA.Wspolne.BazaDanych.Klient.Polaczenie.DaneWykonania.UtworzParametry<object>(idSesji),
                ObslugaWynikowZapytania = dr => dr.OdczytajListeRekordowBazy<System.Tuple<IdentyfikatorObiektu, System.DateTime?>>(OdczytajIdentyfikatorIWersje)
            });
        }

        /// <summary>
        /// The lifecycle-end form of the state check, selecting rows with both end columns set.
        /// </summary>
        public static System.Collections.Generic.List<IdentyfikatorObiektu> WeryfikujZgodnoscStanowObiektowKonczacychCyklZycia(global::JALLANIA.Wspolne.BazaDanych.Klient.Polaczenie.KontekstPolaczenia kontekstPolaczenia, string nazwaSchematuZrodlowego, string nazwaSchematuDocelowego, string nazwaKlasyObiektow, System.Collections.Generic.Dictionary<string, string> metadaneZrodlowejKlasyObiektow, System.Collections.Generic.Dictionary<string, string> metadaneDocelowejKlasyObiektow, string idSesji)
        {
            // Besides the shared exclusions, PPRAWUSOBIEKTU_REF and PPRAWUSOBIEKTU_IDOBIEKTU are
            // left out of the comparison. Rows that differ from the target only in those columns
            // are therefore not reported.
            var atrybuty = metadaneZrodlowejKlasyObiektow
                .Where(a => !a.Value.Equals("SDO_GEOMETRY", System.StringComparison.InvariantCultureIgnoreCase))
                .Where(a => !a.Value.Equals("CLOB", System.StringComparison.InvariantCultureIgnoreCase))
                .Select(a => a.Key)
                .Intersect(metadaneDocelowejKlasyObiektow.Select(a => a.Key))
                .Except(new[] { "ID", "KONIECWERSJAOBIEKT", "KONIECOBIEKT", "IDSESJI", "POW_KOD_TERYT", "SYSTEM_ID", "PPRAWUSOBIEKTU_REF", "PPRAWUSOBIEKTU_IDOBIEKTU" });
            var sprawdzanyWarunek = string.Join(" AND ", atrybuty.Select(atrybut => string.Format("((DST.{0} IS NULL AND SRC.{0} IS NULL) OR DST.{0}=SRC.{0})", atrybut)));

            return kontekstPolaczenia.Pobierz<System.Collections.Generic.List<IdentyfikatorObiektu>>(new global::JALLANIA.Wspolne.BazaDanych.Klient.Polaczenie.DanePobrania<System.Collections.Generic.List<IdentyfikatorObiektu>>()
            {
                TypZapytania = global::JALLANIA.Wspolne.BazaDanych.Klient.Polaczenie.TypZapytania.Tekst,
                Zapytanie = string.Format("SELECT SRC.PRZESTRZENNAZW, SRC.LOKALNYID, SRC.WERSJAID, SRC.IDOBIEKTU, SRC.IDENTIFIER FROM {0}.{2} SRC WHERE SRC.IDSESJI=:P0 AND SRC.KONIECWERSJAOBIEKT IS NOT NULL AND SRC.KONIECOBIEKT IS NOT NULL AND NOT EXISTS (SELECT 1 FROM {1}.{2} DST WHERE DST.IDOBIEKTU=SRC.IDOBIEKTU AND DST.WERSJAID=SRC.WERSJAID AND DST.KONIECWERSJAOBIEKT IS NULL AND DST.KONIECOBIEKT IS NULL AND {3})",
                    nazwaSchematuZrodlowego, nazwaSchematuDocelowego, nazwaKlasyObiektow, sprawdzanyWarunek),
                TworzenieParametrowZapytania = () => global::JALLANIA.Wspolne.BazaDanych.Klient.Polaczenie.DaneWykonania.UtworzParametry<object>(idSesji),
                ObslugaWynikowZapytania = dr => dr.OdczytajListeRekordowBazy<IdentyfikatorObiektu>(OdczytajIdentyfikator)
            });
        }

        /// <summary>
        /// Reports open source rows of the session (KONIECWERSJAOBIEKT null) when the target
        /// already holds an open row with the same IDOBIEKTU and WERSJAID, so that pair would
        /// appear twice. Unlike the other checks, KONIECOBIEKT is ignored on both sides.
        /// </summary>
        public static System.Collections.Generic.List<IdentyfikatorObiektu> WeryfikujUnikalnoscIdentyfikatorowNowychInstancjiObiektow(global::JALLANIA.Wspolne.BazaDanych.Klient.Polaczenie.KontekstPolaczenia kontekstPolaczenia, string nazwaSchematuZrodlowego, string nazwaSchematuDocelowego, string nazwaKlasyObiektow, string idSesji)
        {
            return kontekstPolaczenia.Pobierz<System.Collections.Generic.List<IdentyfikatorObiektu>>(new global::JALLANIA.Wspolne.BazaDanych.Klient.Polaczenie.DanePobrania<System.Collections.Generic.List<IdentyfikatorObiektu>>()
            {
                TypZapytania = global::JALLANIA.Wspolne.BazaDanych.Klient.Polaczenie.TypZapytania.Tekst,
                Zapytanie = string.Format("SELECT SRC.PRZESTRZENNAZW, SRC.LOKALNYID, SRC.WERSJAID, SRC.IDOBIEKTU, SRC.IDENTIFIER FROM {0}.{2} SRC WHERE SRC.IDSESJI=:P0 AND SRC.KONIECWERSJAOBIEKT IS NULL AND EXISTS (SELECT 1 FROM {1}.{2} DST WHERE DST.IDOBIEKTU=SRC.IDOBIEKTU AND DST.WERSJAID=SRC.WERSJAID AND DST.KONIECWERSJAOBIEKT IS NULL)",
                    nazwaSchematuZrodlowego, nazwaSchematuDocelowego, nazwaKlasyObiektow),
                TworzenieParametrowZapytania = () => global::JALLANIA.Wspolne.BazaDanych.Klient.Polaczenie.DaneWykonania.UtworzParametry<object>(idSesji),
                ObslugaWynikowZapytania = dr => dr.OdczytajListeRekordowBazy<IdentyfikatorObiektu>(OdczytajIdentyfikator)
            });
        }

        /// <summary>
        /// Reads the first five columns in the order of the SELECT lists: namespace, local id,
        /// version as a date, object id and identifier. None of them is checked with IsDBNull, so a
        /// NULL in any of them is not turned into a default value.
        /// </summary>
        static IdentyfikatorObiektu OdczytajIdentyfikator(Oracle.DataAccess.Client.OracleDataReader dr)
        {
            return new IdentyfikatorObiektu()
            {
                PrzestrzenNazw = dr.GetString(0),
                LokalnyId = dr.GetString(1),
                WersjaId = dr.GetDateTime(2),
                IdObiektu = dr.GetString(3),
                Identyfikator = dr.GetString(4)
            };
        }

        /// <summary>
        /// Used by the two occurrence checks, whose SELECT lists add a sixth column, DST.WERSJAID,
        /// after the five identifier columns.
        /// </summary>
        static System.Tuple<IdentyfikatorObiektu, System.DateTime?> OdczytajIdentyfikatorIWersje(Oracle.DataAccess.Client.OracleDataReader dr)
        {
            var identyfikator = new IdentyfikatorObiektu();
            identyfikator.PrzestrzenNazw = dr.GetString(0);
            identyfikator.LokalnyId = dr.GetString(1);
            identyfikator.WersjaId = dr.GetDateTime(2);
            identyfikator.IdObiektu = dr.GetString(3);
            identyfikator.Identyfikator = dr.GetString(4);
            // Column 5 comes from the left join and is NULL when the target has no row for the
            // object. It is therefore checked before reading, and a null in the tuple means the
            // object is missing from the target altogether.
            System.DateTime? wersjaDocelowa = (!dr.IsDBNull(5)) ? (System.DateTime?)dr.GetDateTime(5) : null;

            return new System.Tuple<IdentyfikatorObiektu, System.DateTime?>(identyfikator, wersjaDocelowa);
        }
    }
}
