/*
 * Checks the PESEL manager against a text-file adapter loaded from this test's own assembly path.
 * Menedzer writes an XML adapter list and creates a manager from it. Each test then lists the
 * adapters, builds a configuration string and initializes an adapter from that string. The tests
 * cover adapter lookup, the skipping of a list entry that cannot be loaded, and a parameter
 * export/import round trip between two separate managers.
 */
using System;
using System.IO;
using GaltaLix.PESEL.BusinessLogic;
using GaltaLix.PESEL.Common;
using GaltaLix.PESEL.Common.SpecializedCollections;
using PESELFileAdapter;
using Xunit;

namespace JALLANIA.Tests.PESEL
{
    public class PESELManagerTests
    {
        private const string Klasa = "PESELFileAdapter.TextFilePESELAdapter";
        /// <summary>
        /// The adapter assembly is located through a type in it, so the list points at the file
        /// actually loaded by the tests.
        /// </summary>
        private static readonly string Zestaw = typeof(TextFilePESELAdapter).Assembly.Location;

        /// <summary>Writes an adapter list beside the tests; each test uses its own file, as the managers are kept per path.</summary>
        private static IPESELManager Menedzer(string nazwa, params string[] zestawy)
        {
            string lista = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, nazwa + ".xml");
            string wpisy = "";
            foreach (string zestaw in zestawy)
                wpisy += "<PESELAdapter AssemblyFilePath='" + zestaw + "' PESELAdapterClass='" + Klasa + "'/>";
            // The XML comment sits before PESELAdapters, so the list is also read when a
            // non-element node comes first.
            File.WriteAllText(lista, "<root><!-- lista --><PESELAdapters>" + wpisy + "</PESELAdapters></root>");
            return PESELManagerFactory.CreatePESELManager(lista);
        }

        [Fact]
        public void AdapterZListyJestWczytanyIOddanyPoCiaguKonfiguracyjnymZParametrami()
        {
            string dane = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "pesel-dane.txt");
            // The data file holds one semicolon-separated record on a single line, which the
            // adapter is expected to find by PESEL and by last name.
            File.WriteAllText(dane, "85031412347;Anna;Nowak;1985-03-14;Lublin;Krótka;5;20-002\n");
            IPESELManager menedzer = Menedzer("pesel-wczytuje", Zestaw);

            PESELAdapterInfoCollection lista = menedzer.GetAdapterList();
            IPESELAdapterInfo info = (IPESELAdapterInfo)Assert.Single(lista);
            Assert.Equal(Klasa, info.ClassName);
            Assert.Equal(Zestaw, info.AssemblyPath);
            // Ids follow position in the list: the first entry here gets 1.
            Assert.Equal(1u, info.Id);

            PESELAdapterParameters parametry = new PESELAdapterParameters();
            parametry[TextFilePESELAdapter.DataFile] = dane;
            // The string must start with the class name and a space. The parameters follow, so the
            // manager can later find the class from the string alone.
            string konfiguracja = menedzer.GetConfigurationString(menedzer.GetAdapter(info), parametry);
            Assert.StartsWith(Klasa + " ", konfiguracja);

            IPESELAdapter adapter = menedzer.GetAdapterAndInitialize(konfiguracja);
            // The adapter built from the string carries the DataFile path set before export.
            Assert.Equal(dane, adapter.Parameters[TextFilePESELAdapter.DataFile]);
            PESELData wzor = new PESELData();
            wzor.PESEL = "85031412347";
            PESELDataCollection znalezione = adapter.Find(wzor);
            Assert.Equal("Nowak", ((PESELData)Assert.Single(znalezione)).LastName);
            // The same pattern searched again by a single last name after a double-barrelled one.
            wzor.PESEL = "";
            wzor.LastName = "Nowak-Kowalska";
            Assert.Empty(adapter.Find(wzor));
            wzor.LastName = "Nowak";
            Assert.Single(adapter.Find(wzor));
            // An unknown class name in a well-formed string gives null rather than an exception.
            Assert.Null(menedzer.GetAdapterAndInitialize("Brak.Adaptera " + parametry.ExportToString()));
        }

        [Fact]
        public void ZestawKtoregoNieMoznaWczytacJestPominietyAPozostaleSaWczytane()
        {
            // This path points to an assembly that is never created, so loading that list entry
            // fails.
            string brak = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "BrakZestawu.dll");

            PESELAdapterInfoCollection lista = Menedzer("pesel-pomija", brak, Zestaw).GetAdapterList();

            IPESELAdapterInfo info = (IPESELAdapterInfo)Assert.Single(lista);
            Assert.Equal(Zestaw, info.AssemblyPath);
            // Id 2 shows that ids count the skipped first entry: the loaded adapter keeps its
            // position in the list, not a renumbered one.
            Assert.Equal(2u, info.Id);
        }

        [Fact]
        public void ParametryPrzetrwajaEksportIImport()
        {
            IPESELManager eksportujacy = Menedzer("pesel-eksport", Zestaw);
            IPESELManager importujacy = Menedzer("pesel-import", Zestaw);
            IPESELAdapter adapter = eksportujacy.GetAdapter(eksportujacy.GetAdapterList()[0]);
            // The values hold a backslash, a pipe, a comma, Polish letters and an empty string, so
            // the export format must survive all of them.
            adapter.Parameters["DataFile"] = @"C:\dane\rejestr|1,2.txt";
            adapter.Parameters["Opis"] = "Zażółć gęślą jaźń";
            adapter.Parameters["Pusty"] = "";

            string konfiguracja = eksportujacy.GetConfigurationString(adapter);
            IPESELAdapter zaimportowany = importujacy.GetAdapterAndInitialize(konfiguracja);

            // A count of exactly 3 shows that the empty value is kept and no extra parameters
            // appear.
            Assert.Equal(3, zaimportowany.Parameters.Count);
            Assert.Equal(@"C:\dane\rejestr|1,2.txt", zaimportowany.Parameters["DataFile"]);
            Assert.Equal("Zażółć gęślą jaźń", zaimportowany.Parameters["Opis"]);
            Assert.Equal("", zaimportowany.Parameters["Pusty"]);
            // Exporting the imported adapter gives the identical string, so a second export/import
            // cycle does not change anything.
            Assert.Equal(konfiguracja, importujacy.GetConfigurationString(zaimportowany));
        }
    }
}
