using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using Oracle.DataAccess.Client;
using JALLANIA.Wspolne.BazaDanych.Klient;
using static JALLANIA.Wspolne.BazaDanych.Klient.Polaczenie;

namespace Pelrenor.JALLANIA.Broker.BazaDanych.Schematy.Systemowe.SYS_DS01
{
    /// <summary>
    /// Klasa opisuj훳ca tabel휋 ZAS_SZCZEGOLY_WERYFIKACJI.
    /// </summary>
    public class SzczegolyWeryfikacji
    {
        /// <summary>
        /// Pobiera identyfikator szczeg coweryfikacji.
        /// </summary>
        public long Id
        {
            get;
            private set;
        }

        /// <summary>
        /// Pobiera lub ustawia warto promie_ przestrzeni nazw weryfikacji.
        /// </summary>
        public string PrzestrzenNazw
        {
            get;
            set;
        }

        /// <summary>
        /// Pobiera lub ustawia warto promie_ lokalnego identyfikatora obiektu przestrzennego.
        /// </summary>
        public string LokalnyId
        {
            get;
            set;
        }

        /// <summary>
        /// Pobiera lub ustawia warto promie_ Wersji obiektu zapytywanego.
        /// </summary>
        public DateTime? StartWersjaObiekt
        {
            get;
            set;
        }

        /// <summary>
        /// Pobiera lub ustawia warto promie_ dodatkowych informacji.
        /// </summary>
        public string DodatkoweInfo
        {
            get;
            set;
        }

        /// <summary>
        /// Pobiera lub ustawia identyfikator powi훳zania klas weryfikacji importu.
        /// </summary>
        public long KlasaWeryfikacjiImportuId
        {
            get;
            set;
        }

        /// <summary>
        /// Pobiera lub ustawia id sesji importu.
        /// </summary>
        public string IdSesji
        {
            get;
            set;
        }

        /// <summary>
        /// Dodaje do bazy danych informacje o szczeg μach weryfikacji.
        /// </summary>
        /// <param name="szczegolyWeryfikacji">Informacje o szczeg μach weryfikacji.</param>
        /// <param name="kontekstPolaczenia">Kontekst po쓰czenia z baz훳 danych w ramach transakcji.</param>
        public static void DodajSzczegolyWeryfikacji(SzczegolyWeryfikacji szczegolyWeryfikacji, KontekstPolaczenia kontekstPolaczenia)
        {
            // This single-row insert returns the new ID. The batch overload below does not.
            OracleParameter parametrId = new OracleParameter("P6", OracleDbType.Decimal, System.Data.ParameterDirection.ReturnValue);
            Polaczenie.Wykonaj(kontekstPolaczenia, new DaneWykonania
            {
                Zapytanie = @"
INSERT INTO ZAS_SZCZEGOLY_WERYFIKACJI (ID, PRZESTRZENNAZW, LOKALNYID, STARTWERSJAOBIEKT,
                                       DODATKOWE_INFO, KLASA_WERYF_IMPORTU_ID, IDSESJI)
VALUES (ZAS_SZCZEGOLY_WERYFIKACJI_SEQ.nextval, :P0, :P1, :P2, :P3, :P4, :P5)
RETURNING ID INTO :P6",
                TworzenieParametrowZapytania = () => new[]
                {
                    new OracleParameter("P0", szczegolyWeryfikacji.PrzestrzenNazw),
                    new OracleParameter("P1", szczegolyWeryfikacji.LokalnyId),
                    new OracleParameter("P2", szczegolyWeryfikacji.StartWersjaObiekt),
                    new OracleParameter("P3", szczegolyWeryfikacji.DodatkoweInfo),
                    new OracleParameter("P4", szczegolyWeryfikacji.KlasaWeryfikacjiImportuId),
                    new OracleParameter("P5", szczegolyWeryfikacji.IdSesji),
                    parametrId
                }
            });
            szczegolyWeryfikacji.Id = ((Oracle.DataAccess.Types.OracleDecimal)parametrId.Value).ToInt64();
        }

        /// <summary>
        /// Dodaje do bazy danych informacje o szczeg μach weryfikacji.
        /// </summary>
        /// <param name="szczegolyWeryfikacji">Kolekcja informacji o szczeg μach weryfikacji.</param>>
        /// <param name="kontekstPolaczenia">Kontekst po쓰czenia z baz훳 danych w ramach transakcji.</param>
        public static void DodajSzczegolyWeryfikacji(IEnumerable<SzczegolyWeryfikacji> szczegolyWeryfikacji, KontekstPolaczenia kontekstPolaczenia)
        {
            // Rows are grouped into INSERT ALL statements of at most 100 rows. Each row uses 6
            // binds, so one statement carries up to 600 parameters. For example, 250 items give
            // three statements with 100, 100 and 50 rows.
            StringBuilder sb = null;
            List<OracleParameter> param = new List<OracleParameter>();
            // The batch form does not return the generated IDs, and the items' Id properties stay
            // unchanged.
            Int32 i = 0, j = 0;
            foreach (var szczegoly in szczegolyWeryfikacji)
            {
                i++;
                // i is 1-based, so this is true for the 1st, 101st, 201st and later items. At that
                // point the previous batch, if any, is closed and sent before a new one starts.
                if (i % 100 == 1)
                {
                    if (sb != null)
                    {
                        // INSERT ALL needs a trailing subquery, and the DUAL select supplies
                        // exactly one row so each INTO runs once.
                        sb.Append("\nSELECT * FROM DUAL");
                        Wykonaj(kontekstPolaczenia, sb.ToString(), param);
                    }
                    sb = new StringBuilder("INSERT ALL");
                    // The list is reused between batches. Wykonaj must finish with it before Clear
                    // runs, because its lambda returns this same list object.
                    param.Clear();
                    // Bind names restart at P0 in each statement, so names repeat only across
                    // batches and never within one.
                    j = 0;
                }
                // Each INTO uses six consecutive bind names that start at the current j. The Add
                // calls below must stay in the same column order.
                sb.AppendFormat(@"
INTO ZAS_SZCZEGOLY_WERYFIKACJI (PRZESTRZENNAZW, LOKALNYID, STARTWERSJAOBIEKT,
                                DODATKOWE_INFO, KLASA_WERYF_IMPORTU_ID, IDSESJI)
VALUES (:P{0}, :P{1}, :P{2}, :P{3}, :P{4}, :P{5})", j, j + 1, j + 2, j + 3, j + 4, j + 5);
                param.Add(new OracleParameter("P" + (j++), szczegoly.PrzestrzenNazw));
                param.Add(new OracleParameter("P" + (j++), szczegoly.LokalnyId));
                param.Add(new OracleParameter("P" + (j++), szczegoly.StartWersjaObiekt));
                param.Add(new OracleParameter("P" + (j++), szczegoly.DodatkoweInfo));
                param.Add(new OracleParameter("P" + (j++), szczegoly.KlasaWeryfikacjiImportuId));
                param.Add(new OracleParameter("P" + (j++), szczegoly.IdSesji));
            }
            // This sends the last, partial batch. For an empty input sb stays null and nothing is
            // executed.
            if (sb != null)
            {
                sb.Append("\nSELECT * FROM DUAL");
                Wykonaj(kontekstPolaczenia, sb.ToString(), param);
            }
        }

        /// <summary>
        /// The list is passed by reference, so its contents at execution time are what get bound.
        /// </summary>
        private static void Wykonaj(KontekstPolaczenia kontekstPolaczenia, string zapytanie, List<OracleParameter> parametry)
        {
            Polaczenie.Wykonaj(kontekstPolaczenia, new DaneWykonania
            {
                Zapytanie = zapytanie,
                TworzenieParametrowZapytania = () => parametry
            });                
        }
    }
}
