/*
 * Checks the recording precision of the parcel area attribute through the base precision control,
 * but only on selected parcels. DajKontrolowanaTabele sums the related land-use areas for each
 * parcel that has no end-of-version value. It returns copies of the parcels whose sum is at or
 * below ProgPowierzchniKlasouzytkow, each with the sum in an extra column.
 */
using System;
using System.Data;
using System.Linq;
using System.Xml;
using GaltaLix.SKD.Common.Util;
using System.ComponentModel;

namespace JALLANIA.Kontrole.Kontrole
{
    [DefinitionXmlSchemaTypeName("KontrolaPrecyzjiZapisuPowierzchniEwidencyjnej")]
    public class KontrolaPrecyzjiZapisuPowierzchniEwidencyjnej : BazowaKontrolaPrecyzjiZapisu
    {
        /// <summary>
        /// Name of the double column appended to the returned table, holding the summed land-use
        /// area of each kept parcel.
        /// </summary>
        public const string NazwaKolumnyZSumaPowierzchni = "suma_powierzchni_kluz";

        /// <summary>
        /// Optional attribute; both DefaultValue and the field initializer give 0.01 when it is not
        /// configured.
        /// </summary>
        [DefinitionXmlAttributeName("progPowierzchniKlasouzytkow")]
        [DefaultValue(typeof(decimal), "0.01")]
        decimal _progPowierzchniKlasouzytkow = 0.01m;

        public KontrolaPrecyzjiZapisuPowierzchniEwidencyjnej(string id, int precyzja)
            : base(id, precyzja)
        {

        }

        public KontrolaPrecyzjiZapisuPowierzchniEwidencyjnej(XmlElement controlProcessorDefinitionElement)
            : base(controlProcessorDefinitionElement)
        {
        }

        /// <summary>
        /// Minimalna powierzchnia wydzielenia kontrolowana oddzielnie.
        /// 
        /// Wydzielenia o powierzchni mniejszej nie są kontrolowane. Oznacza to, że opis wydzieleń o powierzchni mniejszej niż ten próg
        /// może być wykonany w ze zbyt małą precyzja, np. o wartości wydzielenia może decydować wartość jego klasoużytku
        /// </summary>
        public decimal ProgPowierzchniKlasouzytkow
        {
            get { return _progPowierzchniKlasouzytkow; }
            set { _progPowierzchniKlasouzytkow = value; }
        }

        protected override string DajNazweTabeli()
        {
            return "EGB_Dzialka";
        }

        protected override string DajNazweAtrybutu()
        {
            return "powierzchniaEwidencyjna";
        }

        protected override DataTable DajKontrolowanaTabele()
        {
            // A missing parcel table yields null instead of an empty table.
            DataTable tabelaDzialek = DataSet.Tables[DajNazweTabeli()];
            if (tabelaDzialek == null)
                return null;

            DataTable tabelaKlasouzytkow = DataSet.Tables["EGB_Klasouzytek"];
            DataTable tabelaDzialka_kluzWGrDzial = DataSet.Tables["EGB_Dzialka_kluzWGrDzial"];
            // Built once with the land-use table and the link table, then reused for every parcel
            // row. Either table may be null here, as the lookups are not checked.
            DostawcaDanychZTabeliPowiazanej dostawcaTabeliPowiazanej = new DostawcaDanychZTabeliPowiazanej(new[] { "klasouzWGrDzial_idObiektu" }, tabelaKlasouzytkow, new[] { "idObiektu" }, tabelaDzialka_kluzWGrDzial);

            DataTable wynik = tabelaDzialek.Clone();
            wynik.Columns.Add(NazwaKolumnyZSumaPowierzchni, typeof(double));

            foreach (DataRow wiersz in tabelaDzialek.Rows)
            {
                // Version filtering here tests koniecWersjaObiekt for DBNull directly instead of
                // using the life-cycle helper.
                if (wiersz["koniecWersjaObiekt"] is DBNull)
                {
                    // Only related rows found as current contribute. Each powEwidKlasouzytku value
                    // is converted to double, and a parcel with no related rows sums to 0.
                    double sumaPowierzchni = dostawcaTabeliPowiazanej.DajWierszeTabeliPowiazanej(wiersz).Where(b => b.CzyZnalezionoAktualny).
                        Select(b => Convert.ToDouble(b.Wiersz["powEwidKlasouzytku"])).Sum();
                    // The decimal threshold is converted to double before comparing. Example: with
                    // 0.01, land-use areas 0.004 and 0.005 give 0.009, so the parcel is kept; a
                    // sum of 0.02 is skipped.
                    if (sumaPowierzchni <= Convert.ToDouble(ProgPowierzchniKlasouzytkow))
                    {
                        DataRow wierszWynikowy = wynik.NewRow();
                        foreach (DataColumn kolumna in tabelaDzialek.Columns)
                        {
                            wierszWynikowy[kolumna.ColumnName] = wiersz[kolumna.ColumnName];
                        }
                        wierszWynikowy[NazwaKolumnyZSumaPowierzchni] = sumaPowierzchni;
                        wynik.Rows.Add(wierszWynikowy);
                    }
                }
            }

            return wynik;
        }
    }
}
