/*
 * Turns one row of a semantic-check result into a WierszRaportuTabelarycznego. The constructor
 * splits the attribute list once, and UtworzWiersz then fills the row from three helpers. The
 * object kind comes from the table name through MapowanieNazw. The identity comes from the
 * namespace, local id and version columns. The extra text comes from the configured attributes.
 * Identity columns that are missing give null, while a missing report attribute throws.
 */
using System;
using System.Linq;
using System.Text;
using System.Data;
using System.Resources;
using GaltaLix.SKD.Common.BusinessLogic.Control;

namespace JALLANIA.Kontrole
{
    /// <summary>
    /// Dostarcza <see cref="WierszRaportuTabelarycznego"/>
    /// dla wierszy kontroli sematycznych.
    /// </summary>
    public class DostawcaSzczegolowRaportuTabelarycznegoZKontroliSematycznej
    {
        private readonly string _nazwaTabeli;
        private readonly string _nazwaTabeliGlownej;
        private readonly string[] _nazwyAtrybutowDoRaportu;

        /// <summary>
        /// Tworzy nową instancję klasy <see cref="DostawcaSzczegolowRaportuTabelarycznegoZKontroliSematycznej"/>.
        /// </summary>
        /// <param name="nazwaTabeli">Nazwa tabeli z kontroli semantycznej</param>
        /// <param name="nazwaTabeliGlownej">Nazwa tabeli głównej na potrzeby kluczy obcych.</param>
        /// <param name="nazwyAtrybutowDoRaportu">Nazwy atrybutów, które mają być umieszczane w polu <see cref="
        /// DodatkoweInformacje"/>.</param>
        public DostawcaSzczegolowRaportuTabelarycznegoZKontroliSematycznej(string nazwaTabeli,
            string nazwaTabeliGlownej, string nazwyAtrybutowDoRaportu)
        {
            _nazwaTabeli = nazwaTabeli;
            _nazwaTabeliGlownej = nazwaTabeliGlownej;
            if (string.IsNullOrEmpty(nazwyAtrybutowDoRaportu))
            {
                // A null or empty list leaves no report attributes, so DajDodatkoweInformacje
                // returns an empty string.
                _nazwyAtrybutowDoRaportu = new string[0];
            }
            else
            {
                // Names are not trimmed, so each part between commas must match a column name
                // exactly.
                _nazwyAtrybutowDoRaportu = nazwyAtrybutowDoRaportu.Split(',');
            }
            // A caller may set the property to null, and DajRodzajObiektu then falls back to the
            // raw table name.
            this.MapowanieNazw = JALLANIA.Kontrole.MapowanieNazw.Domyslne;
        }

        /// <summary>
        /// Mapowanie nazw obiektów.
        /// </summary>
        public MapowanieNazw MapowanieNazw { get; set; }

        /// <summary>
        /// Tworzy nowy wiersz na podstawie wiersza kontroli semantycznych.
        /// </summary>
        /// <param name="wiersz">Wiersz danych z kontroli semantycznej.</param>
        /// <returns>Wydajkek kontroli.</returns>
        public WierszRaportuTabelarycznego UtworzWiersz(DataRow wiersz)
        {
            var wynik = new WierszRaportuTabelarycznego
            {
                RodzajObiektu = DajRodzajObiektu(),
                DodatkoweInformacje = DajDodatkoweInformacje(wiersz)
            };
            // The result's members can be passed as out arguments because they are fields, not
            // properties.
            DajIdObiektu(wiersz, out wynik.PrzestrzenNazw, out wynik.LokalnyId, out wynik.IdWersji);
            return wynik;
        }

        private string DajRodzajObiektu()
        {
            if (MapowanieNazw == null)
                return _nazwaTabeli;
            return MapowanieNazw.DajNazweKlasyGml(_nazwaTabeli);
        }

        private void DajIdObiektu(DataRow wiersz, out string przestrzenNazw, out string lokalnyId, out DateTime? idWersji)
        {
            string przestrzenNazwNazwaKolumny;
            string lokalnyIdNazwaKolumny;
            string idWersjiNazwaKolumny;
            // Without a main table the plain column names are used; with main table "T" they
            // become "T.przestrzenNazw", "T.lokalnyId" and "T.wersjaId".
            if (string.IsNullOrEmpty(_nazwaTabeliGlownej))
            {
                przestrzenNazwNazwaKolumny = "przestrzenNazw";
                lokalnyIdNazwaKolumny = "lokalnyId";
                idWersjiNazwaKolumny = "wersjaId";
            }
            else
            {
                przestrzenNazwNazwaKolumny = string.Format("{0}.{1}", _nazwaTabeliGlownej, "przestrzenNazw");
                lokalnyIdNazwaKolumny = string.Format("{0}.{1}", _nazwaTabeliGlownej, "lokalnyId");
                idWersjiNazwaKolumny = string.Format("{0}.{1}", _nazwaTabeliGlownej, "wersjaId");
            }
            // The "as" conversions turn DBNull, null or a value of another type into null instead
            // of throwing, so an empty wersjaId gives idWersji null.
            przestrzenNazw = ProbujPobracWartosc(wiersz, przestrzenNazwNazwaKolumny) as string;
            lokalnyId = ProbujPobracWartosc(wiersz, lokalnyIdNazwaKolumny) as string;
            idWersji = ProbujPobracWartosc(wiersz, idWersjiNazwaKolumny) as DateTime?;
        }

        private static object ProbujPobracWartosc(DataRow wiersz, string nazwaKolumny)
        {
            // Checking the column first keeps a missing identity column from throwing; the caller
            // receives null instead.
            if (wiersz.Table.Columns.Contains(nazwaKolumny))
            {
                return wiersz[nazwaKolumny];
            }
            return null;
        }

        private string DajDodatkoweInformacje(DataRow wiersz)
        {
            StringBuilder wynik = new StringBuilder();
            for (int i = 0; i < _nazwyAtrybutowDoRaportu.Length; i++)
            {
                if (i > 0)
                {
                    // Entries are joined by '\n', with no trailing separator after the last one.
                    wynik.Append('\n');
                }
                string nazwaAtrybutu = _nazwyAtrybutowDoRaportu[i];
                string nazwaAtrybutuZPrzedrostkiem;
                // The prefix only changes the label; with table "T", attribute "pole" is printed
                // as "T.pole: value" but read from column "pole".
                if (nazwaAtrybutu.IndexOf('.') < 0)
                {
                    nazwaAtrybutuZPrzedrostkiem = string.Format("{0}.{1}", _nazwaTabeli, nazwaAtrybutu);
                }
                else
                {
                    nazwaAtrybutuZPrzedrostkiem = nazwaAtrybutu;
                }
                // This indexer throws ArgumentException when the row has no such column, unlike
                // the identity lookup above.
                object wartoscWiersza = wiersz[nazwaAtrybutu];
                wynik.AppendFormat("{0}: {1}", nazwaAtrybutuZPrzedrostkiem, wartoscWiersza);
            }
            return wynik.ToString();
        }
    }
}
