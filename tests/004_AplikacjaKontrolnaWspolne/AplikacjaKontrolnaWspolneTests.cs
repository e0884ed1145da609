using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Resources;
using System.Xml;
using GaltaLix.SKD.Common.BusinessLogic.Control;
using Ionic.Zip;
using JALLANIA.AplikacjaKontrolna.Wspolne;
using JALLANIA.AplikacjaKontrolna.Wspolne.Metadane;
using JALLANIA.AplikacjaKontrolna.Wspolne.Pdf;
using JALLANIA.Kontrole;
using Xunit;

namespace JALLANIA.Tests.AplikacjaKontrolnaWspolne
{
    public class AplikacjaKontrolnaWspolneTests
    {
        /// <summary>
        /// A file type with no folder under Szablony ends in the provider's own message naming the type.
        /// </summary>
        [Fact]
        public void TypBezSzablonowKonczySieKomunikatemZNazwaTypu()
        {
            var dostawca = new DostawcaProcesuKontroli(null);

            var wyjatek = Assert.Throws<InvalidOperationException>(() =>
                dostawca.UtworzProcesKontroli("plik.gml", new TypPliku("bez_szablonow", "Bez szablonów", "Typ testowy")));

            Assert.Equal("Pliki typu Bez szablonów nie mają zdefiniowanych szablonów kontroli", wyjatek.Message);
        }

        /// <summary>
        /// CSV cells holding the separator or a quote are quoted, with quotes doubled.
        /// </summary>
        [Fact]
        public void ZapisywaczCsvCytujePolaZeZnakamiSpecjalnymi()
        {
            var tekst = new StringWriter();
            var separator = System.Globalization.CultureInfo.CurrentCulture.TextInfo.ListSeparator[0];

            new ZapisywaczCsv(tekst).ZapiszWiersz(new List<string> { "a" + separator + "b", "x\"y", null, "z" });

            Assert.Equal("\"a" + separator + "b\"" + separator + "\"x\"\"y\"" + separator + separator + "z" + Environment.NewLine, tekst.ToString());
        }

        /// <summary>
        /// The metadata for 010's registration are zipped as one entry named after the metadata file.
        /// </summary>
        [Fact]
        public void MetadaneSaPakowaneDoArchiwumZip()
        {
            var metadane = new MetadaneKontroli { NazwaPlikuMetadanych = "META_dane.xml", NazwaPliku = "dane.gml" };

            var zip = GeneratorMetadanych.KonwerujMetadaneDoArchiwumZip(metadane);

            using (var archiwum = ZipFile.Read(new MemoryStream(zip)))
            {
                var wpis = Assert.Single(archiwum.Entries);
                Assert.Equal("META_dane.xml", wpis.FileName);
                var tresc = new MemoryStream();
                wpis.Extract(tresc);
                Assert.Contains("<NazwaPliku>dane.gml</NazwaPliku>", System.Text.Encoding.UTF8.GetString(tresc.ToArray()));
            }
        }

        /// <summary>
        /// A control not carried out is listed under the PDF's "Niezgodności" with the engine's message
        /// (027's texts are Cyrillic, outside the Cp1250 of the report's other fonts), every letter printed.
        /// </summary>
        [Fact]
        public void RaportPdfDrukujeKomunikatSilnikaKazdaLitera()
        {
            var komunikat = string.Format(new ResourceManager("GaltaLix.SKD.Common.BusinessLogic.Properties.Resources",
                typeof(ControlResult).Assembly).GetString("ExceptionOccurredFormat"), "Cannot find column [EGB_Dzialka_idObiektu].");
            var raport = new XmlDocument();
            var wynik = (XmlElement)raport.AppendChild(raport.CreateElement("ControlReport")).AppendChild(raport.CreateElement("ControlResult"));
            wynik.SetAttribute("name", "Precyzja powierzchni ewidencyjnej działki");
            wynik.SetAttribute("result", "UnableToPerform");
            ((XmlElement)wynik.AppendChild(raport.CreateElement("Phrase"))).SetAttribute("text", komunikat);
            var pdf = Path.GetTempFileName();
            try
            {
                new PdfReportGenerator().GeneratePdfReport(raport, Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "xslt", "Raport pełny.xslt"), pdf);
                using (var dokument = UglyToad.PdfPig.PdfDocument.Open(pdf))
                {
                    var tekst = string.Concat(dokument.GetPages().SelectMany(strona => strona.GetWords()).Select(slowo => slowo.Text));
                    Assert.Contains("NiezgodnościPrecyzjapowierzchniewidencyjnejdziałkiNiemożnabyłoprzeprowadzić" + komunikat.Replace(" ", ""), tekst);
                }
            }
            finally
            {
                File.Delete(pdf);
            }
        }
    }
}
