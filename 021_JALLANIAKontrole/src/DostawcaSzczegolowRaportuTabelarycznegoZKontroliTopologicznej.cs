/*
 * Turns one row of a topology check result table into a WierszRaportuTabelarycznego for a tabular
 * report. UtworzWiersz first sets the object kind from the checked table name, optionally mapped
 * to a GML class name through MapowanieNazw. It then reads the namespace, local id and version id
 * from columns whose names may carry the main spatial table as a prefix. Last, it joins the object
 * identifier and error description into extra text. A missing column never throws; it only leaves
 * the matching field null.
 */
using System;
using System.Linq;
using System.Text;
using System.Data;
using JALLANIA.Kontrole;

namespace JALLANIA.Kontrole
{
    /// <summary>
    /// Tworzy wiersze raportu tabelarycznego dla kontroli topologicznych
    /// </summary>
    public class DostawcaSzczegolowRaportuTabelarycznegoZKontroliTopologicznej
    {
        private readonly string _nazwaTabeli;
        private readonly string _nazwaTabeliGlownej;
        private readonly string[] _nazwyAtrybutowDoRaportu;

        /// <summary>
        /// Inicjalizuje nowego dostawcę
        /// </summary>
        /// <param name="nazwaTabeli">Nazwa tabeli wykonywanej kontroli</param>
        /// <param name="nazwaTabeliGlownej">Nazwa tabeli przestrzennej na podstawie której wykonywana jest kontrola topologiczna</param>
        /// <param name="nazwyAtrybutowDoRaportu">Nazwy atrybutów, do pokazania w raporcie po przecinku</param>
        public DostawcaSzczegolowRaportuTabelarycznegoZKontroliTopologicznej(string nazwaTabeli, string nazwaTabeliGlownej, string nazwyAtrybutowDoRaportu)
        {
            _nazwaTabeli = nazwaTabeli;
            _nazwaTabeliGlownej = nazwaTabeliGlownej;
            if (string.IsNullOrEmpty(nazwyAtrybutowDoRaportu))
            {
                _nazwyAtrybutowDoRaportu = new string[] { };
            }
            else
            {
                // The split does not trim, so "a, b" yields "a" and " b"; null or empty input
                // gives an empty array instead.
                _nazwyAtrybutowDoRaportu = nazwyAtrybutowDoRaportu.Split(',');
            }

            // A default mapping is set here; if the property is later set to null,
            // DajRodzajObiektu returns the raw table name.
            MapowanieNazw = JALLANIA.Kontrole.MapowanieNazw.Domyslne;
        }

        /// <summary>
        /// Pobiera lub ustawia mapownie nazw.
        /// </summary>
        public MapowanieNazw MapowanieNazw { get; set; }
        
        /// <summary>
        /// Tworzy nowy obiekt typu WierszRaportuTabelarycznego
        /// </summary>
        /// <param name="wiersz">wiersz względem którego zostanie utworzony obiekt</param>
        /// <returns>Nowy wiersz raportu tabelarycznego</returns>
        public WierszRaportuTabelarycznego UtworzWiersz(DataRow wiersz)
        {
            WierszRaportuTabelarycznego nowyWiersz = new WierszRaportuTabelarycznego();

            nowyWiersz.RodzajObiektu = DajRodzajObiektu();

            string przestrzenNazw;
            string lokalnyId;
            DateTime? idWersji;

            DajIdObiektu(wiersz, out przestrzenNazw, out lokalnyId, out idWersji);

            nowyWiersz.PrzestrzenNazw = przestrzenNazw;
            nowyWiersz.LokalnyId = lokalnyId;
            nowyWiersz.IdWersji = idWersji;

            nowyWiersz.DodatkoweInformacje = DajDodatkoweInformacje(wiersz);

            return nowyWiersz;
        }

        private string DajRodzajObiektu()
        {
            if (MapowanieNazw == null)
            {
                return _nazwaTabeli;
            }
            return MapowanieNazw.DajNazweKlasyGml(_nazwaTabeli);
        }

        private void DajIdObiektu(DataRow wiersz, out string przestrzenNazw, out string lokalnyId, out DateTime? idWersji)
        {
            const string PrzestrzenNazw = "przestrzenNazw";
            const string WersjaId = "wersjaId";

            string nazwaKolumnyPrzestrzenNazw;
            string nazwakolumnyWersjaId;

            // With no main table the columns are looked up by their bare names; otherwise they
            // need the main table prefix, e.g. main table "T" gives "T.przestrzenNazw" and
            // "T.wersjaId".
            if (string.IsNullOrEmpty(_nazwaTabeliGlownej))
            {
                nazwaKolumnyPrzestrzenNazw = PrzestrzenNazw;
                nazwakolumnyWersjaId = WersjaId;
            }
            else
            {
                nazwaKolumnyPrzestrzenNazw = string.Format("{0}.{1}", _nazwaTabeliGlownej, PrzestrzenNazw);
                nazwakolumnyWersjaId = string.Format("{0}.{1}", _nazwaTabeliGlownej, WersjaId);
            }

            przestrzenNazw = ProbujPobracWartosc(wiersz, nazwaKolumnyPrzestrzenNazw) as string;
            // The local id column is never prefixed: "identyfikator_ewid" wins, and "Identyfikator
            // obiektu" is used only when the first column is absent.
            lokalnyId = ProbujPobracWartosc(wiersz, "identyfikator_ewid", "Identyfikator obiektu") as string;
            // The as casts turn DBNull, a missing column or a value of another type into null
            // instead of throwing, so a wersjaId stored as text yields null.
            idWersji = ProbujPobracWartosc(wiersz, nazwakolumnyWersjaId) as DateTime?;
        }

        private static object ProbujPobracWartosc(DataRow wiersz, string nazwaKolumny)
        {
            if (wiersz.Table.Columns.Contains(nazwaKolumny))
            {
                return wiersz[nazwaKolumny];
            }

            return null;
        }


        /// <summary>
        /// Returns the first column that exists even if its value is DBNull; an empty value in the
        /// first column does not make it try the second.
        /// </summary>
        private static object ProbujPobracWartosc(DataRow wiersz, string nazwaKolumny1, string nazwaKolumny2)
        {
            if (wiersz.Table.Columns.Contains(nazwaKolumny1))
            {
                return wiersz[nazwaKolumny1];
            }

            if (wiersz.Table.Columns.Contains(nazwaKolumny2))
            {
                return wiersz[nazwaKolumny2];
            }

            return null;
        }

        private string DajDodatkoweInformacje(DataRow wiersz)
        {
            StringBuilder builder = new StringBuilder(); ;
            
            // Each column that exists adds its value plus a newline, so with both present the text
            // has two lines.
            if (wiersz.Table.Columns.Contains("Identyfikator obiektu"))
            {
                builder.AppendLine(wiersz["Identyfikator obiektu"].ToString());
            }

            if (wiersz.Table.Columns.Contains("Opis błędu"))
            {
                builder.AppendLine(wiersz["Opis błędu"].ToString());
            }

            // Null comes back only when neither column exists; columns holding empty values still
            // add newlines and so give a non-null result.
            if (builder.Length <= 0)
            {
                return null;
            }

            return builder.ToString();
        }
    }
}
