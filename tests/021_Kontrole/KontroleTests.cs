/*
 * Runs the test control template once over dane.gml and checks what each control found.
 * PrzebiegKontroli builds a data lot in fresh temporary folders, copies the file in, converts it,
 * runs every executor and keeps the results keyed by processor id. Through IClassFixture, xUnit
 * builds that run once for all tests of KontroleTests, so conversion and controls are not repeated
 * and every test reads the same dictionary. Tests of controls that find faults go through
 * BledneObiekty, which asserts a negative result and returns the sorted ids of the faulty objects.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Security.Cryptography;
using GaltaLix.SKD.Common.BusinessLogic.Control;
using GaltaLix.SKD.Common.BusinessLogic.Data;
using JALLANIA.Kontrole;
using JALLANIA.Kontrole.Kontrole;
using Xunit;

namespace JALLANIA.Tests.Kontrole
{
    /// <summary>
    /// The engine registers the processors of the assemblies loaded when it first reads a template;
    /// the programs have 021 loaded by then (008 and 010 reach it through TypPliku). Here a test type
    /// names a 021 type, so the runner loads 021 when it lists the test assembly's types, before any
    /// test reads a template.
    /// </summary>
    public sealed class ZnacznikKontroliSkladniTestow : IKontrolaSkladni
    {
    }

    /// <summary>
    /// One run of the test template over dane.gml, as the control application's supervisor does it:
    /// the file copied into the data lot folder, the lot converted, every executor run, and each
    /// result interpreted when it completes.
    /// </summary>
    public sealed class PrzebiegKontroli
    {
        /// <summary>
        /// Resolved next to the test assembly, so the template, its schema, dane.gml and dane.xsd
        /// must be copied to the output folder under 021_Kontrole.
        /// </summary>
        public static readonly string Katalog = Path.Combine(
            Path.GetDirectoryName(typeof(PrzebiegKontroli).Assembly.Location), "021_Kontrole");

        public PrzebiegKontroli()
        {
            // Only the first variant of the template is run; its lot definition and executors
            // drive everything below.
            var wariant = ControlTemplate.GetControlTemplateDefinition(
                Path.Combine(Katalog, "szablon.xml"), Path.Combine(Katalog, "szablon.xsd")).Variants[0];
            // One new GUID names both the lot folder and the conversion folder, so repeated runs
            // never write into an earlier run's folders.
            string id = Guid.NewGuid().ToString();
            Partia = new DataLot(id, wariant.DataLotDefinition, Directory.CreateDirectory(Path.Combine(Path.GetTempPath(), id)).FullName);
            // Registers dane.gml as the lot element defined by "plik"; the file itself reaches the
            // lot folder only through the copy below, which must happen before Convert.
            Partia.AddDataLotElementChild(new DataLotElement("dane.gml", (DataLotElementDefinition)wariant.DataLotDefinition.GetById("plik")));
            // Set before Convert, because the converted dane.gml is written here and the converter
            // test reads it back from this path.
            Partia.ConvertedOutputRootPath = Directory.CreateDirectory(Path.Combine(Path.GetTempPath(), id + "_konwersje")).FullName;
            File.Copy(Path.Combine(Katalog, "dane.gml"), Path.Combine(Partia.RootPath, "dane.gml"));

            Partia.Convert();
            var proces = new ControlProcess(wariant, Partia);
            // Every executor of the variant is selected, so each control id the tests look up has
            // a result.
            proces.ExecutorIds.AddRange(wariant.Executors.Select(wykonawca => wykonawca.Id).ToArray());
            // Attached before PerformControls so that each result is interpreted as it completes;
            // processors that are not IResultProcessor are skipped by the null-conditional call.
            proces.ControlCompleted += (nadawca, argumenty) =>
                (argumenty.ControlResult.ControlProcessor as IResultProcessor)?.SetInterpretation(argumenty.ControlResult);
            // ToDictionary throws on a repeated processor id, so control ids in the template must
            // be unique.
            Wyniki = proces.PerformControls().ToDictionary(wynik => wynik.ControlProcessor.Id);
        }

        public DataLot Partia { get; }

        public Dictionary<string, ControlResult> Wyniki { get; }
    }

    /// <summary>
    /// One PrzebiegKontroli instance is shared by all tests here, so no test may change its
    /// results.
    /// </summary>
    public class KontroleTests : IClassFixture<PrzebiegKontroli>
    {
        private readonly PrzebiegKontroli _przebieg;

        public KontroleTests(PrzebiegKontroli przebieg)
        {
            _przebieg = przebieg;
        }

        /// <summary>
        /// A result that found faults: negative, with one phrase per fault group, and the ids of the
        /// faulty objects as the CSV report lists them.
        /// </summary>
        private IEnumerable<string> BledneObiekty(string idKontroli)
        {
            // The indexer throws KeyNotFoundException when no control with that id ran.
            var wynik = _przebieg.Wyniki[idKontroli];
            Assert.Equal(EControlResult.Performed, wynik.Result);
            Assert.Equal(EControlResultInterpretation.Negative, wynik.Interpretation.Interpretation);
            Assert.NotEmpty(wynik.Interpretation.Phrases);
            // The cast fails for processors that do not provide tabular report details; sorting
            // the ids makes the comparison independent of report order.
            return ((IDostawcaSzczegolowRaportuTabelarycznego)wynik.ControlProcessor).DajSzczegoly(wynik)
                .Select(wiersz => wiersz.LokalnyId).OrderBy(id => id);
        }

        [Fact]
        public void KonwerterXsltZamieniaPlikGmlNaZbiorDanych()
        {
            // The schema is loaded first so the tables and columns come from dane.xsd rather than
            // being inferred from the data.
            var dane = new System.Data.DataSet();
            dane.ReadXmlSchema(Path.Combine(PrzebiegKontroli.Katalog, "dane.xsd"));
            dane.ReadXml(Path.Combine(_przebieg.Partia.ConvertedOutputRootPath, "dane.gml"));

            Assert.Equal(3, dane.Tables["EGB_Dzialka"].Rows.Count);
            var budynki = dane.Tables["EGB_Budynek"].Rows.Cast<System.Data.DataRow>().ToDictionary(wiersz => (string)wiersz["idObiektu"]);
            Assert.Equal("D1", budynki["B1"]["dzialka"]);
            // B4 has no parcel, so its column is DBNull; the same building is the one
            // liczbaDzialekBudynku flags.
            Assert.Equal(DBNull.Value, budynki["B4"]["dzialka"]);
            Assert.Equal(4, dane.Tables["EGB_Klasouzytek"].Rows.Count);
        }

        [Fact]
        public void WalidacjaXmlZnajdujeElementSpozaSchematu()
        {
            var wynik = _przebieg.Wyniki["schemat"];

            Assert.Equal(EControlResultInterpretation.Negative, wynik.Interpretation.Interpretation);
            // The result holds exactly one element, the file, and under it exactly one validation
            // error.
            var plik = Assert.IsType<TextControlDataElement>(Assert.Single(wynik.ControlDataElements));
            Assert.Equal("dane.gml", plik.Value);
            var blad = Assert.IsType<WynikWalidacjiXml>(Assert.Single(plik.ControlDataElements)).Blad;
            Assert.Equal("K4", blad.LokalnyId);
            Assert.Contains("uwagi", blad.Blad);
        }

        [Fact]
        public void KontrolaWystapieniaWezlaZnajdujeBrakujacyWezel()
        {
            // dzialki passes, showing that a node which is present gives a positive result before
            // the missing one is checked.
            Assert.Equal(EControlResultInterpretation.Positive, _przebieg.Wyniki["dzialki"].Interpretation.Interpretation);

            var wynik = _przebieg.Wyniki["jednostka"];
            Assert.Equal(EControlResultInterpretation.Negative, wynik.Interpretation.Interpretation);
            Assert.Equal("dane.gml", Assert.IsType<TextControlDataElement>(Assert.Single(wynik.ControlDataElements)).Value);
            // The single phrase quotes the XPath of the missing node.
            Assert.Contains("//egb:EGB_JednostkaEwidencyjna", Assert.Single(wynik.Interpretation.Phrases).Text);
        }

        [Fact]
        public void SkrotPlikuPodajeMd5Pliku()
        {
            string md5;
            // Hashes the source file in Katalog, which the lot copy duplicates byte for byte, as
            // lowercase two-digit hex.
            using (var plik = File.OpenRead(Path.Combine(PrzebiegKontroli.Katalog, "dane.gml")))
                md5 = string.Concat(MD5.Create().ComputeHash(plik).Select(bajt => bajt.ToString("x2")));

            var wynik = _przebieg.Wyniki["md5"];

            Assert.Equal("dane.gml: " + md5, Assert.IsType<TextControlDataElement>(Assert.Single(wynik.ControlDataElements)).Value);
            // The report details carry the bare hash, while the text element prefixes it with the
            // file name.
            Assert.Equal(md5, Assert.Single(((SkrotPliku)wynik.ControlProcessor).DajSzczegoly(wynik)).DodatkoweInformacje);
        }

        [Fact]
        public void KontrolaUnikalnosciZnajdujePowtorzonyIdentyfikatorABrakTabeliNieJestBledem()
        {
            // Both objects that share the repeated identifier are listed, and the first phrase
            // names the checked class.
            Assert.Equal(new[] { "D1", "D2" }, BledneObiekty("unikalnoscDzialki"));
            Assert.Contains("EGB_DzialkaEwidencyjna", _przebieg.Wyniki["unikalnoscDzialki"].Interpretation.Phrases[0].Text);

            var brakTabeli = _przebieg.Wyniki["unikalnoscLokalu"];
            // A missing EGB_Lokal table makes the control unable to run without being critical,
            // and it is reported as a system notice, not as a fault.
            Assert.Equal(EControlResult.UnableToPerform_NotCritical, brakTabeli.Result);
            Assert.Equal(EControlResultInterpretation.SystemNotice, brakTabeli.Interpretation.Interpretation);
            Assert.Contains("EGB_Lokal", Assert.Single(brakTabeli.Interpretation.Phrases).Text);
        }

        [Fact]
        public void KontrolaPoprawnosciTekstuZnajdujeNumerKwNiezgodnyZeWzorcem()
        {
            Assert.Equal(new[] { "D3" }, BledneObiekty("numerKW"));
            // Each alternative of a pattern must match the whole value, not only its start or end.
            Assert.Equal(new[] { "D1", "D3" }, BledneObiekty("numerKWAlternatywy"));
        }

        [Fact]
        public void KontrolaPrecyzjiZapisuZnajdujeZbytDokladnaPowierzchnie()
        {
            Assert.Equal(new[] { "D2" }, BledneObiekty("precyzja"));
        }

        [Fact]
        public void KontrolePowiazanZnajdujaOdnosnikDoBrakujacejDzialkiIBudynekBezDzialki()
        {
            // B3 refers to a parcel that is absent, and B4 refers to no parcel at all.
            Assert.Equal(new[] { "B3" }, BledneObiekty("budynekDzialka"));
            Assert.Equal(new[] { "B4" }, BledneObiekty("liczbaDzialekBudynku"));
        }

        [Fact]
        public void KontroleIstnieniaIBrakuAtrybutuZnajdujaDzialkiZKwINiezgodnymiObiektamiPowiazanymi()
        {
            // Each of D2 and D3 breaks a different rule linking the land register number to the
            // objects related to the parcel.
            Assert.Equal(new[] { "D2" }, BledneObiekty("kwDzialkiZabudowanej"));
            Assert.Equal(new[] { "D3" }, BledneObiekty("kwDzialkiPodWoda"));
        }

        [Fact]
        public void KontrolaZaleznosciAtrybutowychZnajdujeBudynekMieszkalnyBezKondygnacji()
        {
            Assert.Equal(new[] { "B3" }, BledneObiekty("kondygnacje"));
        }

        [Fact]
        public void KontrolaWartosciAgregacjiZnajdujeDzialkeZNiezgodnaSumaUzytkow()
        {
            // D3's usage areas do not add up to the value recorded for the parcel.
            Assert.Equal(new[] { "D3" }, BledneObiekty("powierzchniaUzytkow"));
        }
    }
}
