/*
 * Checks the control engine against a template that is read from szablon.xml and szablon.xsd in
 * the test output folder. Each test reloads the template and, where it needs a data lot, builds
 * one over a fresh temporary folder. That folder holds the expected file and one extra file. The
 * tests check that the template parses, that the lot's files are validated, and that results are
 * interpreted both for a normal run and for a processor that throws. The last test checks the
 * report XML when a handler replaces each control's data node.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Xml;
using GaltaLix.SKD.Common.BusinessLogic.Control;
using GaltaLix.SKD.Common.BusinessLogic.Data;
using GaltaLix.SKD.Common.Util;
using Xunit;

namespace JALLANIA.Tests.BusinessLogic
{
    /// <summary>
    /// A processor that fails. Deriving from an engine type also loads the engine's assembly when
    /// the runner lists this assembly's types, before the schema type names are scanned.
    /// </summary>
    [DefinitionXmlSchemaTypeName("TestowaKontrolaZWyjatkiem")]
    public class TestowaKontrolaZWyjatkiem : FileSystemControlProcessorBase, IResultProcessor
    {
        public TestowaKontrolaZWyjatkiem(XmlElement element) : base(element) { }

        /// <summary>
        /// Always throws, so the engine's own failure path produces the result; the "awaryjny" test
        /// expects UnableToPerform, a SystemNotice interpretation and this message in its only
        /// phrase.
        /// </summary>
        public override void PerformControl(DataLotElementBase dataLotElement, ControlResult controlResult)
        {
            throw new InvalidOperationException("plik nieczytelny");
        }

        public void SetInterpretation(ControlResult controlResult)
        {
            controlResult.Interpretation = ControlResultInterpretation.GetInterpretation(controlResult, true);
        }
    }

    public class SilnikKontroliTests
    {
        /// <summary>
        /// The template files are looked up beside the built test assembly, so they must be copied
        /// into a 027_BusinessLogic folder in the output.
        /// </summary>
        private static readonly string Katalog = Path.Combine(
            Path.GetDirectoryName(typeof(SilnikKontroliTests).Assembly.Location), "027_BusinessLogic");

        /// <summary>
        /// Every test calls this afresh, so no parsed template is shared between tests.
        /// </summary>
        private static ControlTemplate WczytajSzablon()
        {
            return ControlTemplate.GetControlTemplateDefinition(
                Path.Combine(Katalog, "szablon.xml"), Path.Combine(Katalog, "szablon.xsd"));
        }

        /// <summary>
        /// The data lot as the control application builds it: one "plik" element keyed by the
        /// file name, over a folder that holds the file and one file nobody expects.
        /// </summary>
        private static DataLot UtworzPartieDanych(ControlTemplateVariant wariant)
        {
            // A random folder name gives each call its own directory, so tests that run in
            // parallel never see each other's files.
            string katalogPartii = Directory.CreateDirectory(Path.Combine(Path.GetTempPath(), Path.GetRandomFileName())).FullName;
            File.WriteAllText(Path.Combine(katalogPartii, "dzialki.gml"), "<dane/>");
            // No lot element names this file, so file validation reports it as redundant.
            File.WriteAllText(Path.Combine(katalogPartii, "zbedny.txt"), "x");
            var partia = new DataLot("partia1", wariant.DataLotDefinition, katalogPartii);
            // The element's key is the bare file name, resolved against the lot folder; the cast
            // requires "plik" to be defined as a plain element definition, which the first test
            // asserts.
            partia.AddDataLotElementChild(new DataLotElement("dzialki.gml", (DataLotElementDefinition)wariant.DataLotDefinition.GetById("plik")));
            return partia;
        }

        /// <summary>
        /// Runs the chosen executors and interprets each result when it completes, as the control
        /// application's supervisor does.
        /// </summary>
        private static List<ControlResult> Kontroluj(ControlTemplateVariant wariant, DataLot partia, string idWykonawcy)
        {
            var proces = new ControlProcess(wariant, partia);
            proces.ExecutorIds.Add(idWykonawcy);
            // The handler is attached before PerformControls so each result is interpreted as it
            // completes; results whose processor is not an IResultProcessor are left untouched
            // here.
            proces.ControlCompleted += (nadawca, argumenty) =>
            {
                var przetwarzacz = argumenty.ControlResult.ControlProcessor as IResultProcessor;
                if (przetwarzacz != null)
                    przetwarzacz.SetInterpretation(argumenty.ControlResult);
            };
            return proces.PerformControls();
        }

        [Fact]
        public void SzablonZPartiaDanychIKontrolaPartiiWczytujeSie()
        {
            var szablon = WczytajSzablon();

            var wariant = Assert.Single(szablon.Variants);
            Assert.Equal("GML", szablon.Parameters["typPliku"]);
            Assert.IsType<DataLotElementDefinition>(wariant.DataLotDefinition.GetById("plik"));
            var wykonawca = Assert.IsType<FileSystemExecutor>(wariant.GetExecutorById("pliki"));
            // The "pliki" executor must hold exactly one processor, and it must be the lot-level
            // control.
            var kontrola = Assert.IsType<DataLotControlProcessor>(Assert.Single(wykonawca.ControlProcessors));
            Assert.True(kontrola.RenderFullReport);
            Assert.Same(wykonawca, kontrola.Parent);
        }

        [Fact]
        public void PartiaDanychZKataloguWskazujePlikiBrakujaceINadmiarowe()
        {
            var wariant = WczytajSzablon().Variants[0];
            var partia = UtworzPartieDanych(wariant);
            // This element has no file on disk, which gives the third case, FileDoesNotExist,
            // beside Ok and FileIsRedundant.
            partia.AddDataLotElementChild(new DataLotElement("budynki.gml", (DataLotElementDefinition)wariant.DataLotDefinition.GetById("plik")));

            // The cast expects every validation result to be a MultifileValidationResult.
            // ToDictionary throws if a file name appears twice, so each file must be reported
            // once.
            var wyniki = partia.ValidateFiles().Cast<MultifileValidationResult>()
                .ToDictionary(wynik => Path.GetFileName(wynik.FilePath), wynik => wynik.FileValidationResult);

            Assert.Equal(FileValidationResult.Ok, wyniki["dzialki.gml"]);
            Assert.Equal(FileValidationResult.FileDoesNotExist, wyniki["budynki.gml"]);
            Assert.Equal(FileValidationResult.FileIsRedundant, wyniki["zbedny.txt"]);
        }

        [Fact]
        public void KontrolaPartiiDajeWynikZInterpretacja()
        {
            var wariant = WczytajSzablon().Variants[0];

            var wynik = Assert.Single(Kontroluj(wariant, UtworzPartieDanych(wariant), "pliki"));

            Assert.Equal(EControlResult.Performed, wynik.Result);
            // The lot holds the redundant zbedny.txt, and the test expects a Negative
            // interpretation with one phrase per file.
            Assert.Equal(EControlResultInterpretation.Negative, wynik.Interpretation.Interpretation);
            var frazy = wynik.Interpretation.Phrases.Select(fraza => fraza.Text).ToList();
            Assert.Contains(frazy, fraza => fraza.StartsWith("dzialki.gml: "));
            // Checks that the redundant-file phrase has had its {0} placeholder filled in rather
            // than left raw.
            Assert.Contains(frazy, fraza => fraza.StartsWith("zbedny.txt: ") && !fraza.Contains("{0}"));
        }

        [Fact]
        public void WyjatekKontroliKonczySieWynikiemZKomunikatem()
        {
            var wariant = WczytajSzablon().Variants[0];

            var wynik = Assert.Single(Kontroluj(wariant, UtworzPartieDanych(wariant), "awaryjny"));

            Assert.Equal(EControlResult.UnableToPerform, wynik.Result);
            Assert.Equal(EControlResultInterpretation.SystemNotice, wynik.Interpretation.Interpretation);
            Assert.Contains("plik nieczytelny", Assert.Single(wynik.Interpretation.Phrases).Text);
        }

        [Fact]
        public void RaportWynikowMaWezelKazdejKontroliPoprawionyPrzezObsluge()
        {
            var wariant = WczytajSzablon().Variants[0];
            var partia = UtworzPartieDanych(wariant);
            var wyniki = Kontroluj(wariant, partia, "pliki");
            var generator = new ControlResultReportGenerator { Title = "Raport z weryfikacji" };
            // The handler swaps the engine's ControlData node for one tagged with the processor
            // id; the report must include the replaced node.
            generator.ControlDataNodeCreated += (nadawca, argumenty) =>
            {
                var element = argumenty.ControlReportDocument.CreateElement("ControlData");
                element.SetAttribute("kontrola", argumenty.ControlResult.ControlProcessor.Id);
                argumenty.ControlDataNode = element;
            };

            var raport = generator.GenerateReport(wyniki, partia, wariant).DocumentElement;

            Assert.Equal("Raport z weryfikacji", raport.GetAttribute("title"));
            var wezel = (XmlElement)raport.SelectSingleNode("ControlResult");
            Assert.Equal("pliki", wezel.GetAttribute("executorId"));
            Assert.Equal("Negative", wezel.GetAttribute("interpretation"));
            // Two phrases, one for dzialki.gml and one for zbedny.txt, carry through from the
            // interpretation into the report.
            Assert.Equal(2, wezel.SelectNodes("Phrase").Count);
            Assert.Equal("partiaDanych", ((XmlElement)wezel.SelectSingleNode("ControlData")).GetAttribute("kontrola"));
        }
    }
}
