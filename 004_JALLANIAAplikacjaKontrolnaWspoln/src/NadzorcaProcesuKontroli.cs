/*
 * Runs one prepared control process end to end and reports weighted progress. Uruchom stages the
 * data lot on disk, converts it and performs the controls. It then writes a PDF and a CSV report
 * under a shared name, plus control metadata when TypPliku.CzyEgbInicjalny is set, while Przerwij
 * can stop it. During the run it handles the process's ControlPerforming and ControlCompleted
 * events to count steps, set result interpretations and track whether syntax controls passed.
 * Folders the run created are removed in a finally block, and per-run state is reset at the start
 * of each Uruchom.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.IO;
using System.Text;
using System.Xml;
using System.Xml.Xsl;
using GaltaLix.SKD.Common.BusinessLogic.Control;
using GaltaLix.SKD.Common.Util;
using log4net;
using JALLANIA.AplikacjaKontrolna.Wspolne.Metadane;
using JALLANIA.AplikacjaKontrolna.Wspolne.Pdf;
using JALLANIA.Kontrole;
using JALLANIA.Kontrole.Kontrole;

namespace JALLANIA.AplikacjaKontrolna.Wspolne
{

    public class NadzorcaProcesuKontroli : INadzorcaProcesuKontroli
    {
        private static readonly ILog Log = LogManager.GetLogger(typeof(NadzorcaProcesuKontroli));

        private readonly OpcjeProcesuKontroli _opcje;

        /// <summary>
        /// Starts true on each run and is cleared by any syntax control that is not performed or
        /// not interpreted as positive. It is returned in WynikiProcesuKontroli.
        /// </summary>
        private bool _czyPoprawnaSkladnia;
        
        /// <summary>
        /// Set by Przerwij. Uruchom checks it before each stage, so stages after an abort are
        /// skipped and their report paths stay null.
        /// </summary>
        private bool _czyPrzerwano;
        
        /// <summary>
        /// These flags are set only for folders this run created, so Wyczysc never removes a folder
        /// that existed beforehand.
        /// </summary>
        private bool _czyUsunacKatalogPartiiDanych;
        
        private bool _czyUsunacKatalogKonwersjiPartiiDanych;
        
        /// <summary>
        /// Progress is counted in weighted steps. Each rule counts 1, and each extra step
        /// (conversion, a report, metadata, the first control of an executor) counts
        /// _wagaKrokuDodatkowego. _postep holds the last whole percentage reported.
        /// </summary>
        private int _liczbaKrokow;
        
        private int _liczbaWykonanychKrokow;
        
        private int _wagaKrokuDodatkowego;
        
        private int _postep;
        
        /// <summary>
        /// Holds executor ids already seen in ControlPerforming, so each executor's start is
        /// counted once.
        /// </summary>
        private readonly HashSet<string> _uruchomioneSrodowiska = new HashSet<string>();
        
        private readonly GeneratorMetadanych _generatorMetadanychKontroli;
        
        public NadzorcaProcesuKontroli(OpcjeProcesuKontroli opcje)
        {
            _opcje = opcje;
            _generatorMetadanychKontroli = new GeneratorMetadanych(opcje);
        }

        public bool CzyPrzerwano
        {
            get { return _czyPrzerwano; }
        }

        public MetadaneKontroli Metadane
        {
            get { return _generatorMetadanychKontroli.MetadaneKontroli; }
        }
        
        public bool CzyBladImporuDoBd
        {
            get { return false; }
        }

        public WynikiProcesuKontroli Uruchom()
        {
            // Resets the counters and the executor set left from any previous run.
            InicjujRaportowaniePostepu();

            _czyPoprawnaSkladnia = true;
            _czyPrzerwano = false;
            // Handlers are attached per run and detached in finally. Without that, repeated runs
            // would stack subscriptions and count steps more than once.
            _opcje.ProcesKontroli.ControlPerforming += ProcesKontroliOnControlPerforming;
            _opcje.ProcesKontroli.ControlCompleted += ProcesKontroliOnControlCompleted;

            try
            {
                // Przygotuj partię danych
                var katalogPartiiDanych = _opcje.ProcesKontroli.DataLot.RootPath;
                _czyUsunacKatalogPartiiDanych = false;
                // The lot folder is created, and the input file copied into it under its bare
                // name, only when the folder is missing. An existing folder is used as it is and
                // left in place afterwards.
                if (!Directory.Exists(katalogPartiiDanych))
                {
                    Directory.CreateDirectory(katalogPartiiDanych);
                    File.Copy(_opcje.SciezkaDoPliku, Path.Combine(katalogPartiiDanych, Path.GetFileName(_opcje.SciezkaDoPliku)));
                    _czyUsunacKatalogPartiiDanych = true;
                }

                // Przygotuj katalog konwersji partii danych
                var katalogKonwersjiPartiiDanych = _opcje.ProcesKontroli.DataLot.ConvertedOutputRootPath;
                _czyUsunacKatalogKonwersjiPartiiDanych = false;
                if (!Directory.Exists(katalogKonwersjiPartiiDanych))
                {
                    Directory.CreateDirectory(katalogKonwersjiPartiiDanych);
                    _czyUsunacKatalogKonwersjiPartiiDanych = true;
                }

                // Wykonaj właściwą weryfikację
                string raportPdf = null;
                string raportCsv = null;
               
                if (!_czyPrzerwano)
                {
                    // Conversion counts as one extra step. Przerwij can stop it through
                    // AbortConversion.
                    _opcje.ProcesKontroli.DataLot.Convert();
                    WykonanoKrokDodatkowy();
                }

                if (!_czyPrzerwano)
                {
                    var wynikiKontroli = _opcje.ProcesKontroli.PerformControls();
                    var dataWykonania = DateTime.Now;
                    // Shared base name for both reports: the input file name without extension,
                    // then _RaportNiezgodnosci_, then the local time as yyyyMMdd_HHmmss, so a
                    // run's PDF and CSV pair up.
                    var nazwaPlikuRaportu = string.Format("{1}_RaportNiezgodnosci_{0:yyyyMMdd_HHmmss}", dataWykonania, Path.GetFileNameWithoutExtension(_opcje.SciezkaDoPliku));

                    if (!_czyPrzerwano)
                    {
                        raportPdf = GenerujRaportPdf(wynikiKontroli, nazwaPlikuRaportu);
                        WykonanoKrokDodatkowy();
                    }

                    if (!_czyPrzerwano)
                    {
                        // The CSV goes into KatalogRaportow, which GenerujRaportPdf creates when
                        // it is missing, so this step must stay after the PDF step.
                        raportCsv = GenerujRaportCsv(wynikiKontroli, nazwaPlikuRaportu);
                        WykonanoKrokDodatkowy();
                    }

                    if (!_czyPrzerwano && _opcje.TypPliku.CzyEgbInicjalny)
                    {
                        _generatorMetadanychKontroli.GenerujMetadaneKontroli(wynikiKontroli);
                        WykonanoKrokDodatkowy();
                    }
                }

                return new WynikiProcesuKontroli(raportPdf, raportCsv, _czyPoprawnaSkladnia);
            }
            finally
            {
                _opcje.ProcesKontroli.ControlPerforming -= ProcesKontroliOnControlPerforming;
                _opcje.ProcesKontroli.ControlCompleted -= ProcesKontroliOnControlCompleted;
                Wyczysc();
            }
        }

        private void InicjujRaportowaniePostepu()
        {
            int liczbaKrokowRegul = 0;
            var procesKontroli = _opcje.ProcesKontroli;
            // Rule steps are the selected control processors of each chosen executor. When
            // GetSelectedControlProcessors returns null, all of that executor's processors count
            // instead.
            foreach (var id in procesKontroli.ExecutorIds)
            {
                var ids = procesKontroli.GetSelectedControlProcessors(id);
                if (ids == null)
                {
                    var executor = procesKontroli.Variant.GetExecutorById(id);
                    liczbaKrokowRegul += executor.ControlProcessors.Count;
                }
                else
                {
                    liczbaKrokowRegul += ids.Count;
                }
            }

            // Extra steps are three plus one per executor, and the weight makes each one about 5%
            // of the bar. Example: 190 rule steps and 2 executors give 5 extra steps and a weight
            // of 5*190/(100-25) = 12 (integer division). The total is 190+5*12 = 250, so each
            // extra step adds about 4.8%. With 10 rule steps the weight computes to 0 and is
            // raised to 1, giving a total of 15.
            var liczbaKrokowDodatkowych = 3 + procesKontroli.ExecutorIds.Count;
            _wagaKrokuDodatkowego = 5 * liczbaKrokowRegul / (100 - 5 * liczbaKrokowDodatkowych);
            _wagaKrokuDodatkowego = Math.Max(1, _wagaKrokuDodatkowego);

            _liczbaKrokow = liczbaKrokowRegul + liczbaKrokowDodatkowych * _wagaKrokuDodatkowego;

            _liczbaWykonanychKrokow = 0;
            _postep = 0;

            _uruchomioneSrodowiska.Clear();
        }

        private void ProcesKontroliOnControlPerforming(object sender, ControlEventArgs controlEventArgs)
        {
            // The first control started for an executor (its Parent) counts as that executor's
            // extra step. Later controls of the same executor add nothing here.
            var idSrodowiska = controlEventArgs.ControlResult.ControlProcessor.Parent.Id;
            if (!_uruchomioneSrodowiska.Contains(idSrodowiska))
            {
                _uruchomioneSrodowiska.Add(idSrodowiska);
                WykonanoKrokDodatkowy();
            }
        }
        
        private void ProcesKontroliOnControlCompleted(object sender, ControlEventArgs controlEventArgs)
        {
            var wynikKontroli = controlEventArgs.ControlResult;
            var przetwarzacz = wynikKontroli.ControlProcessor as IResultProcessor;
            if (przetwarzacz != null)
            {
                // The interpretation is set before SprawdzSkladnie, which reads
                // wynikKontroli.Interpretation. Each completed control then adds one rule step.
                przetwarzacz.SetInterpretation(wynikKontroli);
            }

            SprawdzSkladnie(wynikKontroli);
            
            WykonanoKrok();
        }

        private void SprawdzSkladnie(ControlResult wynikKontroli)
        {
            // Only controls implementing IKontrolaSkladni matter. A result that was not performed
            // clears the flag. A missing interpretation ends the check; otherwise anything but
            // Positive clears the flag.
            if (!(wynikKontroli.ControlProcessor is IKontrolaSkladni))
            {
                return;
            }

            if (wynikKontroli.Result != EControlResult.Performed)
            {
                _czyPoprawnaSkladnia = false;
            }

            var interpretacja = wynikKontroli.Interpretation;
            if (interpretacja == null)
            {
                return;
            }

            if (interpretacja.Interpretation != EControlResultInterpretation.Positive)
            {
                _czyPoprawnaSkladnia = false;
            }
        }

        private void Wyczysc()
        {
            // Deletion failures are logged as warnings and swallowed, so this cleanup in finally
            // does not replace the run's result or exception. Conversion output is removed first,
            // then the lot folder.
            if (_czyUsunacKatalogKonwersjiPartiiDanych)
            {
                try
                {
                    Directory.Delete(_opcje.ProcesKontroli.DataLot.ConvertedOutputRootPath, true);
                }
                catch (Exception e)
                {
                    Log.Warn("Błąd przy kasowaniu katalogu konwersji partii danych", e);
                }
            }

            if (_czyUsunacKatalogPartiiDanych)
            {
                try
                {
                    Directory.Delete(_opcje.ProcesKontroli.DataLot.RootPath, true);
                }
                catch (Exception e)
                {
                    Log.Warn("Błąd przy kasowaniu katalogu partii danych", e);
                }
            }
        }

        public void Przerwij()
        {
            // The flag is set first so Uruchom skips its remaining stages; then any running
            // conversion and the control process are stopped.
            _czyPrzerwano = true;
            _opcje.ProcesKontroli.DataLot.AbortConversion();
            _opcje.ProcesKontroli.Abort();
        }
        
        private string GenerujRaportPdf(List<ControlResult> wynikiKontroli, string nazwaPlikuRaportu)
        {
            // Builds the report XML, whose ControlDataNodeCreated hook adds the CSV-matching data,
            // then renders it with the Raport pełny.xslt stylesheet. The stylesheet receives the
            // input file name, the file type's name and the template file name as parameters.
            var generator = new ControlResultReportGenerator();
            generator.Title = "Raport z weryfikacji";
            generator.ControlDataNodeCreated += GeneratorRaportuOnControlDataNodeCreated;

            var dokumentRaportu = generator.GenerateReport(wynikiKontroli, _opcje.ProcesKontroli.DataLot, _opcje.ProcesKontroli.Variant);

            if (!Directory.Exists(_opcje.KatalogRaportow))
            {
                Directory.CreateDirectory(_opcje.KatalogRaportow);
            }

            PdfReportGenerator pdfGenerator = new PdfReportGenerator();
            var argumentyXslt = new XsltArgumentList();
            pdfGenerator.XsltArgumentList = argumentyXslt;
            argumentyXslt.AddParam("nazwaPliku", "", Path.GetFileName(_opcje.SciezkaDoPliku));
            argumentyXslt.AddParam("typPliku", "", _opcje.TypPliku.Nazwa);
            argumentyXslt.AddParam("nazwaSzablonuKontroli", "", Path.GetFileNameWithoutExtension(_opcje.ProcesKontroli.Variant.Parent.ConfigurationXmlFilePath));

            var pdfFile = Path.Combine(_opcje.KatalogRaportow, nazwaPlikuRaportu + ".pdf");
            pdfGenerator.GeneratePdfReport(dokumentRaportu, ApplicationLocationProvider.GetSubDirectoryPath("xslt", "Raport pełny.xslt"), pdfFile);

            return pdfFile;
        }

        /// <summary>
        /// Adds the verification type, the object kind when one is known and the result in the CSV's
        /// words as attributes on each control's node in the report XML, and the objects the CSV
        /// names as its children. The node is created if the generator provided none.
        /// </summary>
        private static void GeneratorRaportuOnControlDataNodeCreated(object sender, ControlDataNodeCreatedEventArgs controlDataNodeCreatedEventArgs)
        {
            var element = controlDataNodeCreatedEventArgs.ControlDataNode as XmlElement;
            if (element == null)
            {
                controlDataNodeCreatedEventArgs.ControlDataNode = element = controlDataNodeCreatedEventArgs.ControlReportDocument.CreateElement("ControlData");
            }

            var kontrola = controlDataNodeCreatedEventArgs.ControlResult.ControlProcessor;

            element.SetAttribute("typWeryfikacji", DostawcaTypuWeryfikacji.DajTypWeryfikacji(kontrola).ToString());

            var rodzajObiektu = DostawcaRodzajuObiektu.DajRodzajObiektu(kontrola);
            if (rodzajObiektu != null)
            {
                element.SetAttribute("rodzajObiektu", rodzajObiektu);
            }

            // The result in the CSV's words and, as Obiekt children, the objects the CSV names.
            var wynikKontroli = controlDataNodeCreatedEventArgs.ControlResult;
            element.SetAttribute("wynik", GeneratorRaportuTabelarycznego.DajWynikWeryfikacji(wynikKontroli) ?? string.Empty);
            var dostawcaSzczegolow = kontrola as IDostawcaSzczegolowRaportuTabelarycznego;
            if (wynikKontroli.Result == EControlResult.Performed && dostawcaSzczegolow != null)
            {
                foreach (var wiersz in dostawcaSzczegolow.DajSzczegoly(wynikKontroli))
                {
                    var obiekt = controlDataNodeCreatedEventArgs.ControlReportDocument.CreateElement("Obiekt");
                    obiekt.SetAttribute("id", GeneratorRaportuTabelarycznego.DajIdObiektu(wiersz) ?? string.Empty);
                    obiekt.SetAttribute("opis", wiersz.DodatkoweInformacje ?? string.Empty);
                    element.AppendChild(obiekt);
                }
            }
        }

        private string GenerujRaportCsv(List<ControlResult> wynikiKontroli, string nazwaPlikuRaportu)
        {
            var csvFile = Path.Combine(_opcje.KatalogRaportow, nazwaPlikuRaportu + ".csv");
            // The writer is disposed before the path is returned, so the file is complete by then.
            // With append set to false, an existing file of the same name is overwritten.
            using (var streamWriter = new StreamWriter(csvFile, false, Encoding.Default))
            {
                var zapisywacz = new ZapisywaczCsv(streamWriter);
                var generator = new GeneratorRaportuTabelarycznego(zapisywacz);
                generator.GenerujRaport(wynikiKontroli);
            }

            return csvFile;
        }

        private void WykonanoKrok()
        {
            AktualizujPostep(1);
        }

        private void WykonanoKrokDodatkowy()
        {
            AktualizujPostep(_wagaKrokuDodatkowego);
        }

        private void AktualizujPostep(int liczbaWykonanychKrokow)
        {
            _liczbaWykonanychKrokow += liczbaWykonanychKrokow;
            // Converts weighted steps to a whole percentage, clamped to 100, and raises
            // ZmianaPostepu only when that value changes. Example with a total of 250: going from
            // 12 to 24 steps moves 4% to 9% and raises one event.
            var nowyPostep = (_liczbaWykonanychKrokow * 100 / _liczbaKrokow);
            nowyPostep = Math.Min(100, nowyPostep);
            if (nowyPostep != _postep)
            {
                _postep = nowyPostep;
                ZmienionoPostep(_postep);
            }
        }

        public event ProgressChangedEventHandler ZmianaPostepu;

        protected virtual void ZmienionoPostep(int postep)
        {
            // Copying the delegate to a local avoids a race with unsubscription between the null
            // check and the call.
            var zmianaPostepu = ZmianaPostepu;
            if (zmianaPostepu != null)
            {
                var argumenty = new ProgressChangedEventArgs(postep, null);
                zmianaPostepu(this, argumenty);
            }
        }
    }

}
