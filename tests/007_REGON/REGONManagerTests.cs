/*
 * Each test writes an XML list of REGON adapters, each entry naming an assembly path and the
 * text-file adapter class, and builds a manager from that list. The tests then check how the
 * manager lists adapters, turns an adapter and its parameters into a configuration string, and
 * rebuilds an initialized adapter from that string. Every test writes its own list file, because
 * the managers are kept per path.
 */
using System;
using System.IO;
using GaltaLix.REGON.BusinessLogic;
using GaltaLix.REGON.Common;
using GaltaLix.REGON.Common.SpecializedCollections;
using REGONFileAdapter;
using Xunit;

namespace JALLANIA.Tests.REGON
{
    public class REGONManagerTests
    {
        private const string Klasa = "REGONFileAdapter.TextFileREGONAdapter";
        /// <summary>
        /// This is the location of the already loaded adapter assembly, so the list always points
        /// at a file that exists.
        /// </summary>
        private static readonly string Zestaw = typeof(TextFileREGONAdapter).Assembly.Location;

        /// <summary>Writes an adapter list beside the tests; each test uses its own file, as the managers are kept per path.</summary>
        private static IREGONManager Menedzer(string nazwa, params string[] zestawy)
        {
            string lista = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, nazwa + ".xml");
            string wpisy = "";
            foreach (string zestaw in zestawy)
                wpisy += "<REGONAdapter AssemblyFilePath='" + zestaw + "' REGONAdapterClass='" + Klasa + "'/>";
            // The list wraps REGONAdapters in a root element and puts an XML comment before it.
            // The manager must still find the entries.
            File.WriteAllText(lista, "<root><!-- lista --><REGONAdapters>" + wpisy + "</REGONAdapters></root>");
            return REGONManagerFactory.CreateREGONManager(lista);
        }

        [Fact]
        public void AdapterZListyJestWczytanyIOddanyPoCiaguKonfiguracyjnymZParametrami()
        {
            string dane = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "regon-dane.txt");
            // One record with semicolon-separated fields: REGON first, NIP second. The search
            // below by REGON must return this NIP.
            File.WriteAllText(dane, "123456785;5251001235;Geo;Geo Sp. z o.o.;Lublin;Długa;12;20-001;Lublin\n");
            IREGONManager menedzer = Menedzer("regon-wczytuje", Zestaw);

            REGONAdapterInfoCollection lista = menedzer.GetAdapterList();
            IREGONAdapterInfo info = (IREGONAdapterInfo)Assert.Single(lista);
            Assert.Equal(Klasa, info.ClassName);
            Assert.Equal(Zestaw, info.AssemblyPath);
            // Ids follow the entry's position in the list, counted from 1.
            Assert.Equal(1u, info.Id);

            REGONAdapterParameters parametry = new REGONAdapterParameters();
            parametry[TextFileREGONAdapter.DataFile] = dane;
            string konfiguracja = menedzer.GetConfigurationString(menedzer.GetAdapter(info), parametry);
            // The string starts with the class name and a space, followed by the exported
            // parameters. The null check below builds the same shape with an unknown class.
            Assert.StartsWith(Klasa + " ", konfiguracja);

            IREGONAdapter adapter = menedzer.GetAdapterAndInitialize(konfiguracja);
            Assert.Equal(dane, adapter.Parameters[TextFileREGONAdapter.DataFile]);
            REGONData wzor = new REGONData();
            wzor.REGON = "123456785";
            REGONDataCollection znalezione = adapter.Find(wzor);
            Assert.Equal("5251001235", ((REGONData)Assert.Single(znalezione)).NIP);
            // An unknown class name gives null rather than an exception.
            Assert.Null(menedzer.GetAdapterAndInitialize("Brak.Adaptera " + parametry.ExportToString()));
        }

        [Fact]
        public void ZestawKtoregoNieMoznaWczytacJestPominietyAPozostaleSaWczytane()
        {
            // No file exists at this path, so loading it fails, and the manager must go on to the
            // next entry.
            string brak = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "BrakZestawu.dll");

            REGONAdapterInfoCollection lista = Menedzer("regon-pomija", brak, Zestaw).GetAdapterList();

            IREGONAdapterInfo info = (IREGONAdapterInfo)Assert.Single(lista);
            Assert.Equal(Zestaw, info.AssemblyPath);
            // The adapter keeps id 2, its position in the list, even though the entry before it
            // was skipped.
            Assert.Equal(2u, info.Id);
        }

        [Fact]
        public void ParametryPrzetrwajaEksportIImport()
        {
            IREGONManager eksportujacy = Menedzer("regon-eksport", Zestaw);
            // Importing through a second manager built from a separate list makes the adapter come
            // from the string alone.
            IREGONManager importujacy = Menedzer("regon-import", Zestaw);
            IREGONAdapter adapter = eksportujacy.GetAdapter(eksportujacy.GetAdapterList()[0]);
            // A backslash, a pipe, a comma, Polish letters and an empty value check that exporting
            // escapes each one and loses nothing.
            adapter.Parameters["DataFile"] = @"C:\dane\rejestr|1,2.txt";
            adapter.Parameters["Opis"] = "Zażółć gęślą jaźń";
            adapter.Parameters["Pusty"] = "";

            string konfiguracja = eksportujacy.GetConfigurationString(adapter);
            IREGONAdapter zaimportowany = importujacy.GetAdapterAndInitialize(konfiguracja);

            Assert.Equal(3, zaimportowany.Parameters.Count);
            Assert.Equal(@"C:\dane\rejestr|1,2.txt", zaimportowany.Parameters["DataFile"]);
            Assert.Equal("Zażółć gęślą jaźń", zaimportowany.Parameters["Opis"]);
            Assert.Equal("", zaimportowany.Parameters["Pusty"]);
            // Exporting the imported adapter again must give the identical string.
            Assert.Equal(konfiguracja, importujacy.GetConfigurationString(zaimportowany));
        }
    }
}
