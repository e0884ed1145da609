/*
 * Checks GmlPreprocessing set up for namespace PL.PZGiK.2.EGiB and TERYT 1465. When a file's
 * bt:przestrzenNazw differs, Uruchom returns the path of a rewritten copy, and the original is
 * gone after Dispose. A file that already matches is returned under its own path with no extra
 * file written. Text that is not well-formed XML is returned as is and kept. Each test instance
 * works in its own temporary folder, which Dispose deletes.
 */
using System;
using System.IO;
using System.Linq;
using JALLANIA.Broker.Preprocessing;
using Xunit;

namespace JALLANIA.Tests.Preprocessing
{
    public class GmlPreprocessingTests : IDisposable
    {
        /// <summary>
        /// {0} receives the namespace; the template has no other braces, so string.Format changes
        /// nothing else.
        /// </summary>
        private const string Gml =
@"<gml:FeatureCollection xmlns:gml='http://www.opengis.net/gml/3.2' xmlns:egb='urn:gugik:specyfikacje:gmlas:ewidencjaGruntowBudynkow:1.0' xmlns:bt='urn:gugik:specyfikacje:gmlas:modelPodstawowy:1.0' gml:id='FC1'>
  <gml:featureMember>
    <egb:EGB_DzialkaEwidencyjna gml:id='D1'>
      <egb:idIIP><bt:BT_Identyfikator><bt:lokalnyId>D1</bt:lokalnyId><bt:przestrzenNazw>{0}</bt:przestrzenNazw></bt:BT_Identyfikator></egb:idIIP>
    </egb:EGB_DzialkaEwidencyjna>
  </gml:featureMember>
</gml:FeatureCollection>";

        private readonly string _katalog = Path.Combine(Path.GetTempPath(), Guid.NewGuid().ToString("N"));
        private readonly string _plik;

        public GmlPreprocessingTests()
        {
            Directory.CreateDirectory(_katalog);
            _plik = Path.Combine(_katalog, "zmiana.gml");
        }

        public void Dispose()
        {
            Directory.Delete(_katalog, true);
        }

        private static GmlPreprocessing Preprocessing()
        {
            return new GmlPreprocessing(new ParametryPreprocessing { Namespace = "PL.PZGiK.2.EGiB", Teryt = "1465" });
        }

        [Fact]
        public void InnaPrzestrzenNazwJestZastepowanaWKopiiPliku()
        {
            File.WriteAllText(_plik, string.Format(Gml, "PL.PZGiK.1.EGiB"));
            var preprocessing = Preprocessing();

            var wynik = preprocessing.Uruchom(_plik);

            Assert.NotEqual(_plik, wynik);
            var tresc = File.ReadAllText(wynik);
            Assert.Contains("<bt:przestrzenNazw>PL.PZGiK.2.EGiB</bt:przestrzenNazw>", tresc);
            Assert.DoesNotContain("PL.PZGiK.1.EGiB", tresc);
            // The comparison goes line by line with trailing carriage returns dropped, so it holds
            // with either line ending. Apart from the namespace, the copy must match the input.
            Assert.Equal(string.Format(Gml, "PL.PZGiK.2.EGiB").Split('\n').Select(linia => linia.TrimEnd('\r')), File.ReadAllLines(wynik));
            preprocessing.Dispose();
            Assert.False(File.Exists(_plik));
        }

        [Fact]
        public void PlikZWlasciwaPrzestrzeniaNazwZostajeNietkniety()
        {
            var tresc = string.Format(Gml, "PL.PZGiK.2.EGiB");
            File.WriteAllText(_plik, tresc);
            var preprocessing = Preprocessing();

            Assert.Equal(_plik, preprocessing.Uruchom(_plik));
            preprocessing.Dispose();
            Assert.Equal(tresc, File.ReadAllText(_plik));
            // A single file in the folder shows that no copy was written.
            Assert.Single(Directory.GetFiles(_katalog));
        }

        [Fact]
        public void BladPreprocessinguNieUsuwaOryginalu()
        {
            // An unterminated start tag, so the file cannot be parsed.
            File.WriteAllText(_plik, "<gml:FeatureCollection");
            var preprocessing = Preprocessing();

            Assert.Equal(_plik, preprocessing.Uruchom(_plik));
            preprocessing.Dispose();
            Assert.True(File.Exists(_plik));
        }
    }
}
