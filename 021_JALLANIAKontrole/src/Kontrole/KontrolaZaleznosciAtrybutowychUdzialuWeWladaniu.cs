/*
 * Builds the table that the base attribute-dependency control evaluates, starting from the
 * EGB_UdzWeWladNiSPJST rows. It sets up three subject providers, for owner, manager and holder. An
 * ownership-share provider uses the owner provider, and a related-table provider finds management
 * shares. DodajUdzialWlasnosci receives a callback that adds two columns and a per-row predicate.
 * When WarunekNaUdzialGospodarowania is set, the predicate tests the linked management shares
 * against it and copies rodzajUprawnien and the manager status into the row. The holder status is
 * added last.
 */
using GaltaLix.SKD.Common.Util;
using System.Xml;
using System.Linq;
using System.Data;
using GaltaLix.SKD.Common.BusinessLogic.Control;

namespace JALLANIA.Kontrole.Kontrole
{
    /// <summary>
    /// Kontrola zależności atrybutowych udziału we władaniu
    /// 
    /// Opis działania:
    /// Po pierwsze, z tabeli EGB_UdzWeWladNiSPJST badane są wiersze spełniające wskazany warunek na atrybuty. Drugi etap to kontrola zależności 
    /// pomiędzy atrybutami udziału we własności, gospodarowania i władania dla udziałów spełniających wskazany warunek
    /// </summary>
    [DefinitionXmlSchemaTypeName("KontrolaZaleznosciAtrybutowychUdzialuWeWladaniu")]
    public class KontrolaZaleznosciAtrybutowychUdzialuWeWladaniu : BazowaKontrolaZaleznosciAtrybutowych
    {
        /// <summary>
        /// The same column name is read from the matching management-share row and written to the
        /// combined row, so both tables must carry it.
        /// </summary>
        const string NazwaKolumnyZRodzajemUprawnien = "rodzajUprawnien";

        /// <summary>
        /// Optional attribute; when it is empty the predicate accepts every row without filling the
        /// extra columns.
        /// </summary>
        [DefinitionXmlAttributeName("warunekNaUdzialGospodarowania")]
        string _warunekNaUdzialGospodarowania;

        /// <summary>
        /// Konstruktor klasy
        /// </summary>
        /// <param name="id">Identyfikator kontroli</param>
        public KontrolaZaleznosciAtrybutowychUdzialuWeWladaniu(string id)
            : base(id)
        {
        }

        /// <summary>
        /// Konstruktor klasy
        /// </summary>
        /// <param name="controlDefinitionElement">Element XML zawierający definicję kontroli</param>
        public KontrolaZaleznosciAtrybutowychUdzialuWeWladaniu(XmlElement controlDefinitionElement)
            : base(controlDefinitionElement)
        {
        }

        /// <summary>
        /// Warunek na udział gospodarowania dla atrybutów udziału gospodarowania połączonego z udziałem będącym przedmiotem badania
        /// </summary>
        public string WarunekNaUdzialGospodarowania
        {
            get { return _warunekNaUdzialGospodarowania; }
            set { _warunekNaUdzialGospodarowania = value; }
        }

        protected override string DajNazweTabeli()
        {
            return "EGB_UdzWeWladNiSPJST";
        }

        protected override string DajNazweTabeliGlownej()
        {
            return null;
        }

        protected override DataTable DajTabele()
        {
            // A missing share table yields null before any provider is built.
            DataTable tabelaWlasnosci = DataSet.Tables[DajNazweTabeli()];
            if (tabelaWlasnosci == null)
                return null;

            // The three providers use different key column names for the same subject tables. Each
            // name is used exactly as written, so changing one affects only that provider.
            DostawcaPodmiotuWlasnosci dostawcaWlasciciela = new DostawcaPodmiotuWlasnosci("wlasciciel");
            dostawcaWlasciciela.DodajTabeleZPodmiotami("Podmiot_osobaFiz_idObiektu", DataSet.Tables["EGB_OsobaFizyczna"]);
            dostawcaWlasciciela.DodajTabeleZPodmiotami("Podmiot_mal_idObiektu", DataSet.Tables["EGB_Malzenstwo"]);
            dostawcaWlasciciela.DodajTabeleZPodmiotami("Podmiot_podGrup_ref_IdOb", DataSet.Tables["EGB_PodGrup"]);
            dostawcaWlasciciela.DodajTabeleZPodmiotami("Podmiot_instytucja_idObiektu", DataSet.Tables["EGB_Instytucja"]);

            DostawcaPodmiotuWlasnosci dostawcaGospodarujacego = new DostawcaPodmiotuWlasnosci("gospodarujacy");
            dostawcaGospodarujacego.DodajTabeleZPodmiotami("Podmiot_osobaFiz_idObiektu", DataSet.Tables["EGB_OsobaFizyczna"]);
            dostawcaGospodarujacego.DodajTabeleZPodmiotami("Podmiot_mal_idObiektu", DataSet.Tables["EGB_Malzenstwo"]);
            dostawcaGospodarujacego.DodajTabeleZPodmiotami("Podmiot_podGrup_idObiektu", DataSet.Tables["EGB_PodGrup"]);
            dostawcaGospodarujacego.DodajTabeleZPodmiotami("Podmiot_instytucja_idObiektu", DataSet.Tables["EGB_Instytucja"]);

            DostawcaPodmiotuWlasnosci dostawcaWladajacego = new DostawcaPodmiotuWlasnosci("wladajacy");
            dostawcaWladajacego.DodajTabeleZPodmiotami("Podmiot_osobaFiz_ref_IdOb", DataSet.Tables["EGB_OsobaFizyczna"]);
            dostawcaWladajacego.DodajTabeleZPodmiotami("Podmiot_mal_idObiektu", DataSet.Tables["EGB_Malzenstwo"]);
            dostawcaWladajacego.DodajTabeleZPodmiotami("Podmiot_podGrup_ref_IdO", DataSet.Tables["EGB_PodGrup"]);
            dostawcaWladajacego.DodajTabeleZPodmiotami("Podmiot_instytucja_idObiektu", DataSet.Tables["EGB_Instytucja"]);

            DostawcaUdzialuWlasnosci dostawcaUdzialoWlasnosci = new DostawcaUdzialuWlasnosci(DataSet.Tables["EGB_UdzWlas"], DataSet.Tables["EGB_UdzWlas_udzWeWladGr"],
                "udzWeWladGr_idObiektu", dostawcaWlasciciela);

            // Finds management-share rows in EGB_UdzGosNiSPLubJST through the link table
            // EGB_UdzWlas_GoNiSPLubJST, matching on idObiektu.
            DostawcaDanychZTabeliPowiazanej dostawcaUdzialowGospodarowania = new DostawcaDanychZTabeliPowiazanej(new[] { "udzGoNiSPLubJST_idObiektu" }, DataSet.Tables["EGB_UdzGosNiSPLubJST"], new[] { "idObiektu" }, DataSet.Tables["EGB_UdzWlas_GoNiSPLubJST"]);

            // The first callback adds the rodzajUprawnien and manager status columns. The second
            // callback returns the answer of CzySpelnionyWarunekNaUdzialGospodarowania for each
            // pair of rows it receives.
            tabelaWlasnosci = dostawcaUdzialoWlasnosci.DodajUdzialWlasnosci(tabelaWlasnosci,
                tabelaWynikowa =>
                {
                    DodajKolumnyUdzialuGospodarowania(tabelaWynikowa, dostawcaGospodarujacego);
                },
                (wiersz, wierszUdzialuWlasnosci) =>
                    CzySpelnionyWarunekNaUdzialGospodarowania(wiersz, wierszUdzialuWlasnosci, dostawcaGospodarujacego, dostawcaUdzialowGospodarowania));

            // Holder status is added after the ownership data, to the already combined table.
            return dostawcaWladajacego.DodajStatusPodmiotu(tabelaWlasnosci);
        }

        void DodajKolumnyUdzialuGospodarowania(DataTable tabela, DostawcaPodmiotuWlasnosci dostawcaGospodarujacego)
        {
            // The column name is the manager provider's prefix followed by ".status". The
            // predicate writes into exactly this column.
            string przedrostekKolumnyStatus = string.Format("{0}.{1}", dostawcaGospodarujacego.PrzedrostekPodmiotu, "status");
            tabela.Columns.Add(NazwaKolumnyZRodzajemUprawnien, typeof(string));
            tabela.Columns.Add(przedrostekKolumnyStatus, typeof(string));
        }

        private bool CzySpelnionyWarunekNaUdzialGospodarowania(DataRow wierszUdzialuWlasnosci, DataRow wierszUdzialuWeWladaniu,
            DostawcaPodmiotuWlasnosci dostawcaGospodarujacego, DostawcaDanychZTabeliPowiazanej dostawcaUdzialowGospodarowania)
        {
            // Without a condition the row passes and both added columns stay unset.
            if (string.IsNullOrEmpty(WarunekNaUdzialGospodarowania))
                return true;

            // A fresh empty copy of the management-share schema is built on every call. Only the
            // related rows found as current are imported into it.
            DataTable tabelaUdzialowGospodarowania = DataSet.Tables["EGB_UdzGosNiSPLubJST"].Clone();
            foreach (DataRow wiersz in dostawcaUdzialowGospodarowania.DajWierszeTabeliPowiazanej(wierszUdzialuWlasnosci).Where(b => b.CzyZnalezionoAktualny).Select(b => b.Wiersz))
            {
                tabelaUdzialowGospodarowania.ImportRow(wiersz);
            }
            
            // Status is added before filtering, so the condition can refer to the manager status
            // column.
            tabelaUdzialowGospodarowania = dostawcaGospodarujacego.DodajStatusPodmiotu(tabelaUdzialowGospodarowania);

            // DataTable.Select uses DataColumn expression syntax; an invalid condition throws.
            // When several rows match, only the first is used.
            DataRow[] wierszeSpelniajaceWarunek = tabelaUdzialowGospodarowania.Select(WarunekNaUdzialGospodarowania);
            if (wierszeSpelniajaceWarunek.Length > 0)
            {
                DataRow wierszUdzialuGospodarowania = wierszeSpelniajaceWarunek[0];
                string przedrostekKolumnyStatusPodmiotu = string.Format("{0}.{1}", dostawcaGospodarujacego.PrzedrostekPodmiotu, "status");
                
                // Both columns are copied by the same names, so the filtered table must contain
                // rodzajUprawnien and the status column.
                wierszUdzialuWeWladaniu[NazwaKolumnyZRodzajemUprawnien] = wierszUdzialuGospodarowania[NazwaKolumnyZRodzajemUprawnien];
                wierszUdzialuWeWladaniu[przedrostekKolumnyStatusPodmiotu] = wierszUdzialuGospodarowania[przedrostekKolumnyStatusPodmiotu];

                return true;
            }

            // False is returned when no current management share satisfies the condition.
            return false;
        }
    }
}
