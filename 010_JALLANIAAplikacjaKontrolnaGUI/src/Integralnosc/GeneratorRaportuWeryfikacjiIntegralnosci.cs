/*
 * Writes an integrity-verification report for an order to the configured reports directory, either
 * as a PDF or as a CSV file. Both public methods pass a format-specific writer to one shared
 * routine. That routine builds the file path from the order, returns at once if the file already
 * exists, and otherwise fetches the report from the adapter and writes it. A static set shared by
 * all instances marks the paths being written, so concurrent requests for the same file never
 * write it twice.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Text;
using System.Xml.Serialization;
using System.Xml.Xsl;
using GaltaLix.SKD.Common.Util;
using JALLANIA.AplikacjaKontrolna.Wspolne;
using JALLANIA.AplikacjaKontrolna.Wspolne.Pdf;
using JALLANIA.AplikacjaKontrolnaGUI.Modele;
using JALLANIA.AplikacjaKontrolnaGUI.Properties;

namespace JALLANIA.AplikacjaKontrolnaGUI.Integralnosc
{
    public class GeneratorRaportuWeryfikacjiIntegralnosci
    {
        private static readonly XmlSerializer Serializator = new XmlSerializer(typeof (RaportWeryfikacjiIntegralnosci));
        /// <summary>
        /// Holds the URI form of each report path while it is being written. It compares
        /// case-insensitively and is guarded by locking the set itself.
        /// </summary>
        private static readonly HashSet<string> GenerowanePliki = new HashSet<string>(StringComparer.OrdinalIgnoreCase);

        private readonly IAdapterWeryfikacjiIntegralnosci _adapter;
        private readonly IUstawieniaAplikacji _ustawienia;

        public GeneratorRaportuWeryfikacjiIntegralnosci(IAdapterWeryfikacjiIntegralnosci adapter, IUstawieniaAplikacji ustawienia)
        {
            _adapter = adapter;
            _ustawienia = ustawienia;
        }

        /// <summary>
        /// Returns true when the file already existed or has just been written. Returns false, with
        /// no file written, when another call is generating the same path. The path is set in both
        /// cases, and exceptions from fetching or writing propagate to the caller.
        /// </summary>
        private bool GenerujRaport(ZlecenieWeryfikacjiIntegralnosci zlecenie, string rozszerzenie, Action<RaportWeryfikacjiIntegralnosci, string> akcja, out string plikRaportu)
        {
            plikRaportu = DajSciezkeDoPlikuRaportu(zlecenie, rozszerzenie);

            if (File.Exists(plikRaportu))
                return true;

            // The key is the path's URI string rather than the raw path text.
            string daneGenerowania = new Uri(plikRaportu).ToString();

            lock (GenerowanePliki)
            {
                if (GenerowanePliki.Contains(daneGenerowania))
                    return false;
                GenerowanePliki.Add(daneGenerowania);
            }

            try
            {
                // Checked again after claiming the path, because another call may have finished
                // writing the file between the first check and taking the lock.
                if (File.Exists(plikRaportu))
                    return true;

                var raport = _adapter.DajRaport(zlecenie.Id);

                try
                {
                    akcja(raport, plikRaportu);
                }
                catch
                {
                    // A partly written file is removed so that a later call does not find it at
                    // the first existence check and treat it as complete.
                    if (File.Exists(plikRaportu))
                        File.Delete(plikRaportu);
                    throw;
                }
            }
            finally
            {
                // Releases the claim on every exit: success, failure, or the early return above.
                lock (GenerowanePliki)
                    GenerowanePliki.Remove(daneGenerowania);
            }

            return true;
        }

        public bool GenerujRaportPdf(ZlecenieWeryfikacjiIntegralnosci zlecenie, out string plikRaportu)
        {
            return GenerujRaport(
                zlecenie,
                "pdf",
                (raport, _plikRaportu) =>
                    {
                        // The report is serialized into an in-memory XML document, which the PDF
                        // generator then transforms with the Raport.xslt stylesheet from the
                        // Integralnosc subdirectory.
                        var doc = new System.Xml.XmlDocument();
                        using (var xmlWriter = doc.CreateNavigator().AppendChild())
                        {
                            Serializator.Serialize(xmlWriter, raport);
                        }
                        var argumenty = new XsltArgumentList();
                        argumenty.AddParam("nazwaPliku", "", zlecenie.NazwaPliku);
                        argumenty.AddParam("typPliku", "", zlecenie.TypPliku.Nazwa);
                        // "g" is the current culture's general short date and time format.
                        argumenty.AddParam("data", "", zlecenie.DataNadaniaStatusu.ToString("g"));
                        var generator = new PdfReportGenerator
                                            {
                                                XsltArgumentList = argumenty
                                            };

                        generator.GeneratePdfReport(doc, ApplicationLocationProvider.GetSubDirectoryPath("Integralnosc", "Raport.xslt"), _plikRaportu);
                    },
                out plikRaportu);
        }

        public bool GenerujRaportCsv(ZlecenieWeryfikacjiIntegralnosci zlecenie, out string plikRaportu)
        {
            return GenerujRaport(
                zlecenie,
                "csv",
                (raport, _plikRaportu) =>
                    {
                        // Any existing file is overwritten (append is false), and the text uses
                        // the system's default encoding.
                        using (var plikRaportuWriter = new StreamWriter(_plikRaportu, false, Encoding.Default))
                        {
                            var zapisywaczCsv = new ZapisywaczCsv(plikRaportuWriter);

                            // Only negative results produce rows, one per element: object kind, an
                            // identifier built from namespace, local id and version id, and the
                            // phrase. A negative result with no elements writes nothing.
                            foreach (var kontrola in raport.Kontrole)
                                foreach (var wyniki in kontrola.Wyniki)
                                    if (wyniki.Wynik == EWynikKontroliWeryfikacjiIntegralnosci.Negatywny)
                                        foreach (var element in wyniki.Elementy.Select(element => element.Obiekt))
                                        {
                                            zapisywaczCsv.ZapiszWiersz(
                                                new[]
                                                    {
                                                        wyniki.RodzajObiektu,
                                                        string.Format(Properties.Resources.IdObiektu_Csv_Format, 
                                                            element.PrzestrzenNazw,
                                                            element.LokalnyId, 
                                                            element.IdWersji),
                                                        wyniki.Fraza
                                                    });
                                        }
                        }
                    },
                out plikRaportu);
        }

        private string DajSciezkeDoPlikuRaportu(ZlecenieWeryfikacjiIntegralnosci zlecenie, string rozszerzenie)
        {
            // For example, order file "dane.gml" with extension "pdf" gives
            // "dane_RaportZWeryfIntegralnosci_<yyyyMMdd_HHmmss>.pdf". The same order and status
            // date always map to the same path, which is what lets an existing file be reused.
            string nazwaPliku = string.Format("{0}_RaportZWeryfIntegralnosci_{1:yyyyMMdd_HHmmss}.{2}",
                Path.GetFileNameWithoutExtension(zlecenie.NazwaPliku), zlecenie.DataNadaniaStatusu, rozszerzenie);

            return Path.Combine(_ustawienia.KatalogRaportow, nazwaPliku);
        }
    }
}
