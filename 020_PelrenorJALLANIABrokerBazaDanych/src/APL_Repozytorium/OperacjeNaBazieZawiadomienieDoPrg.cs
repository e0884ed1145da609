/*
 * Reads session records and copies related rows from a repository schema into a buffer schema,
 * tagging each copied row with an operation id in IDSESJI. PrzeslijDaneDoBufora first clears that
 * operation's rows from five buffer tables. It then fills them in a fixed order, because each
 * later INSERT picks its rows by identifiers that earlier INSERTs already placed in the buffer.
 * Every delete and insert runs through WykonajWyrazenieSql on the caller's connection context,
 * with values bound as positional parameters.
 */
using System;
using System.Collections.Generic;
using System.Data.Common;
using System.Linq;
using System.Text;
using JALLANIA.Wspolne.BazaDanych.Klient;
using static JALLANIA.Wspolne.BazaDanych.Klient.Polaczenie;
using Oracle.DataAccess.Client;

namespace Pelrenor.JALLANIA.Broker.BazaDanych.Schematy.APL_Repozytorium
{
    public class OperacjeNaBazieZawiadomienieDoPrg
    {
        /// <summary>
        /// Returns identifiers of rows in the given schema and table that belong to session idSesji
        /// and have neither KONIECWERSJAOBIEKT nor KONIECOBIEKT set. Schema and table names are
        /// formatted into the text, because identifiers cannot be bound; only the session id is
        /// bound, as :P0. If no row matches, the result is an empty list.
        /// </summary>
        public static List<IdentyfikatorObiektu> PobierzIdentyfikatoryNowychWersjiObrebow(KontekstPolaczenia kontekstPolaczenia, string nazwaSchematu, string nazwaKlasyObiektow, string idSesji)
        {
            return Polaczenie.Pobierz<List<IdentyfikatorObiektu>>(kontekstPolaczenia, new DanePobrania<List<IdentyfikatorObiektu>>()
            {
                TypZapytania = TypZapytania.Tekst,
                Zapytanie = string.Format("SELECT SRC.PRZESTRZENNAZW, SRC.LOKALNYID, SRC.WERSJAID, SRC.IDOBIEKTU, SRC.IDENTIFIER FROM {0}.{1} SRC " +
                    "WHERE SRC.IDSESJI=:P0 AND SRC.KONIECWERSJAOBIEKT IS NULL AND SRC.KONIECOBIEKT IS NULL", nazwaSchematu, nazwaKlasyObiektow),
                TworzenieParametrowZapytania = () => DaneWykonania.UtworzParametry<object>(idSesji),
                ObslugaWynikowZapytania = (dr) =>
                {
                    List<IdentyfikatorObiektu> listaIdentyfikatorow = new List<IdentyfikatorObiektu>();
                    // Columns are read by position, so indexes 0 to 4 must keep the order of the
                    // SELECT list. WERSJAID is read as a date, the other four as strings.
                    while (dr.Read())
                    {
                        listaIdentyfikatorow.Add(new IdentyfikatorObiektu()
                            {
                                PrzestrzenNazw = dr.GetString(0),
                                LokalnyId = dr.GetString(1),
                                WersjaId = dr.GetDateTime(2),
                                IdObiektu = dr.GetString(3),
                                Identyfikator = dr.GetString(4)
                            });
                    }
                    return listaIdentyfikatorow;
                }
            });
        }

        /// <summary>
        /// Copies the repository rows linked to notification identyfikatorZawiadomienia into the
        /// buffer under identyfikatorOperacji. Each of the five table names must be a key in both
        /// column maps fetched below.
        /// </summary>
        public static void PrzeslijDaneDoBufora(KontekstPolaczenia kontekstPolaczenia, string nazwaSchematuRepozytorium, string nazwaSchematuBufora, string identyfikatorZawiadomienia, string identyfikatorOperacji)
        {
            var tabele = OperacjeNaBazieDanychEtapImportuDoRepozytorium.PobierzNazwyTabelZNazwamiKolumn(kontekstPolaczenia, nazwaSchematuBufora);
            var kolumnyTabel = OperacjeNaBazieDanychEtapImportuDoRepozytorium.PobierzNazwyTabelZNazwamiKolumn(kontekstPolaczenia, nazwaSchematuRepozytorium);

            var nazwaTabeliObreb = "EGB_OBREB";
            var nazwaTabeliPktGrObrebu = "EGB_OBREB_PKTGROBREBU";
            var nazwaTabeliJedewid = "EGB_JEDEWID";
            var nazwaTabeliPktGrJedewid = "EGB_JEDEWID_PKTGRJEDEWID";
            var nazwaTabeliPktGranicznych = "EGB_PKTGRANICZNY";

            var nazwaKolumnyPunktGraniceObrebuZPktGrObrebu = "PUNKTGRANICYOBREBU_IDOBIEKTU";
            var nazwaKolumnyPunktGraniceJedewidZPktGrObrebu = "PKTGRJE_IDOBIEKTU";

            // Removing the operation's earlier rows first means a repeated call replaces them
            // instead of adding duplicates. These deletes match identyfikatorOperacji, not the
            // notification id.
            WykonajWyrazenieSql(kontekstPolaczenia, string.Format("DELETE FROM {0}.{1} WHERE IDSESJI=:P0",
                nazwaSchematuBufora, nazwaTabeliObreb), identyfikatorOperacji);
            WykonajWyrazenieSql(kontekstPolaczenia, string.Format("DELETE FROM {0}.{1} WHERE IDSESJI=:P0",
                nazwaSchematuBufora, nazwaTabeliPktGrObrebu), identyfikatorOperacji);
            WykonajWyrazenieSql(kontekstPolaczenia, string.Format("DELETE FROM {0}.{1} WHERE IDSESJI=:P0",
                nazwaSchematuBufora, nazwaTabeliJedewid), identyfikatorOperacji);
            WykonajWyrazenieSql(kontekstPolaczenia, string.Format("DELETE FROM {0}.{1} WHERE IDSESJI=:P0",
                nazwaSchematuBufora, nazwaTabeliPktGrJedewid), identyfikatorOperacji);
            WykonajWyrazenieSql(kontekstPolaczenia, string.Format("DELETE FROM {0}.{1} WHERE IDSESJI=:P0",
                nazwaSchematuBufora, nazwaTabeliPktGranicznych), identyfikatorOperacji);

            // Takes the buffer's column order and keeps only names also present in the repository
            // table, minus ID and IDSESJI. For example, buffer [ID, IDSESJI, IDOBIEKTU, NAZWA] and
            // repository [ID, IDOBIEKTU, NAZWA, X] give "IDOBIEKTU,NAZWA". IDSESJI is then
            // appended separately and filled with the operation id.
            string kolumny = string.Join(",", tabele[nazwaTabeliObreb]
                .Intersect(kolumnyTabel[nazwaTabeliObreb].Where(metadana => !metadana.Equals("ID", StringComparison.InvariantCultureIgnoreCase))
                                                         .Where(metadana => !metadana.Equals("IDSESJI", StringComparison.InvariantCultureIgnoreCase)))
                );
            // :P0 is the operation id and :P1 the notification id. The subquery reads the
            // notification's current EGB_OBREB rows from the buffer. The outer query has no
            // end-mark filter, so every repository row with a matching IDENTIFIER is copied,
            // whatever its version.
            string wyrazenieSql = string.Format("INSERT INTO {1}.{2} ({3},IDSESJI) SELECT {3},:P0 FROM {0}.{2} WHERE IDENTIFIER IN " + 
                "(SELECT IDENTIFIER FROM {1}.{2} WHERE IDSESJI=:P1 AND KONIECWERSJAOBIEKT IS NULL AND KONIECOBIEKT IS NULL)",
                nazwaSchematuRepozytorium, nazwaSchematuBufora, nazwaTabeliObreb, kolumny);
            WykonajWyrazenieSql(kontekstPolaczenia, wyrazenieSql, identyfikatorOperacji, identyfikatorZawiadomienia);


            kolumny = string.Join(",", tabele[nazwaTabeliPktGrObrebu]
                .Intersect(kolumnyTabel[nazwaTabeliPktGrObrebu].Where(metadana => !metadana.Equals("ID", StringComparison.InvariantCultureIgnoreCase))
                                                         .Where(metadana => !metadana.Equals("IDSESJI", StringComparison.InvariantCultureIgnoreCase)))
                );
            // With {4} = EGB_OBREB, the condition becomes EGB_OBREB_IDOBIEKTU IN the IDOBIEKTU
            // values that the previous INSERT wrote under the operation id. That is why this step
            // must follow it. Only current repository link rows are copied.
            wyrazenieSql = string.Format("INSERT INTO {1}.{2} ({3},IDSESJI) SELECT {3},:P0 FROM {0}.{2} WHERE KONIECWERSJAOBIEKT IS NULL AND KONIECOBIEKT IS NULL AND " +
                "{4}_IDOBIEKTU IN (SELECT IDOBIEKTU FROM {1}.{4} WHERE IDSESJI=:P1)",
                nazwaSchematuRepozytorium, nazwaSchematuBufora, nazwaTabeliPktGrObrebu, kolumny, nazwaTabeliObreb);
            WykonajWyrazenieSql(kontekstPolaczenia, wyrazenieSql, identyfikatorOperacji, identyfikatorOperacji);


            kolumny = string.Join(",", tabele[nazwaTabeliJedewid]
                .Intersect(kolumnyTabel[nazwaTabeliJedewid].Where(metadana => !metadana.Equals("ID", StringComparison.InvariantCultureIgnoreCase))
                                                         .Where(metadana => !metadana.Equals("IDSESJI", StringComparison.InvariantCultureIgnoreCase)))
                );
            // Two branches are joined by OR. The first copies repository units whose IDENTIFIER
            // matches the notification's current buffer EGB_JEDEWID rows, in any version. The
            // second copies current units named by LOKALIZACJAOBREBU_IDOBIEKTU of the
            // notification's current buffer EGB_OBREB rows. :P1 and :P2 both carry the
            // notification id.
            wyrazenieSql = string.Format("INSERT INTO {1}.{2} ({3},IDSESJI) SELECT {3},:P0 FROM {0}.{2} WHERE IDENTIFIER IN " +
                "(SELECT IDENTIFIER FROM {1}.{2} WHERE IDSESJI=:P1 AND KONIECWERSJAOBIEKT IS NULL AND KONIECOBIEKT IS NULL) OR (KONIECWERSJAOBIEKT IS NULL AND KONIECOBIEKT IS NULL AND " + 
                "IDOBIEKTU IN (SELECT LOKALIZACJAOBREBU_IDOBIEKTU FROM {1}.EGB_OBREB WHERE IDSESJI=:P2 AND KONIECWERSJAOBIEKT IS NULL AND KONIECOBIEKT IS NULL))",
                nazwaSchematuRepozytorium, nazwaSchematuBufora, nazwaTabeliJedewid, kolumny);
            WykonajWyrazenieSql(kontekstPolaczenia, wyrazenieSql, identyfikatorOperacji, identyfikatorZawiadomienia, identyfikatorZawiadomienia);


            kolumny = string.Join(",", tabele[nazwaTabeliPktGrJedewid]
                .Intersect(kolumnyTabel[nazwaTabeliPktGrJedewid].Where(metadana => !metadana.Equals("ID", StringComparison.InvariantCultureIgnoreCase))
                                                         .Where(metadana => !metadana.Equals("IDSESJI", StringComparison.InvariantCultureIgnoreCase)))
                );
            // Same pattern as the EGB_OBREB link table. It depends on the EGB_JEDEWID rows just
            // inserted under the operation id.
            wyrazenieSql = string.Format("INSERT INTO {1}.{2} ({3},IDSESJI) SELECT {3},:P0 FROM {0}.{2} WHERE KONIECWERSJAOBIEKT IS NULL AND KONIECOBIEKT IS NULL AND " +
                "{4}_IDOBIEKTU IN (SELECT IDOBIEKTU FROM {1}.{4} WHERE IDSESJI=:P1)",
                nazwaSchematuRepozytorium, nazwaSchematuBufora, nazwaTabeliPktGrJedewid, kolumny, nazwaTabeliJedewid);
            WykonajWyrazenieSql(kontekstPolaczenia, wyrazenieSql, identyfikatorOperacji, identyfikatorOperacji);


            kolumny = string.Join(",", tabele[nazwaTabeliPktGranicznych]
                .Intersect(kolumnyTabel[nazwaTabeliPktGranicznych].Where(metadana => !metadana.Equals("ID", StringComparison.InvariantCultureIgnoreCase))
                                                                  .Where(metadana => !metadana.Equals("IDSESJI", StringComparison.InvariantCultureIgnoreCase)))
                );
            // Copies current boundary points referenced from either link table filled above, using
            // PUNKTGRANICYOBREBU_IDOBIEKTU and PKTGRJE_IDOBIEKTU. UNION removes duplicate ids, so
            // a point shared by an EGB_OBREB row and an EGB_JEDEWID row is selected once. This
            // step must run last.
            wyrazenieSql = string.Format("INSERT INTO {1}.{2} ({3},IDSESJI) SELECT {3},:P0 FROM {0}.{2} WHERE KONIECWERSJAOBIEKT IS NULL AND KONIECOBIEKT IS NULL AND " +
                "IDOBIEKTU IN (SELECT {5} FROM {1}.{4} WHERE IDSESJI=:P1 UNION SELECT {7} FROM {1}.{6} WHERE IDSESJI=:P2)",
                nazwaSchematuRepozytorium, nazwaSchematuBufora, nazwaTabeliPktGranicznych, kolumny,
                nazwaTabeliPktGrObrebu, nazwaKolumnyPunktGraniceObrebuZPktGrObrebu, nazwaTabeliPktGrJedewid, nazwaKolumnyPunktGraniceJedewidZPktGrObrebu);
            WykonajWyrazenieSql(kontekstPolaczenia, wyrazenieSql, identyfikatorOperacji, identyfikatorOperacji, identyfikatorOperacji);

        }

        /// <summary>
        /// Runs a single statement and returns the reader's RecordsAffected count. The parameters
        /// must be passed in the order of the :P0, :P1, ... placeholders, so the same value is
        /// repeated when several placeholders need it.
        /// </summary>
        static int WykonajWyrazenieSql(KontekstPolaczenia kontekstPolaczenia, string wyrazenieSql, params object[] parametry)
        {
            return Polaczenie.Pobierz<int>(kontekstPolaczenia, new DanePobrania<int>()
            {
                TypZapytania = TypZapytania.Tekst,
                Zapytanie = wyrazenieSql,
                TworzenieParametrowZapytania = () => DaneWykonania.UtworzParametry<object>(parametry),
                ObslugaWynikowZapytania = (dr) => dr.RecordsAffected
            });
        }
    }
}
