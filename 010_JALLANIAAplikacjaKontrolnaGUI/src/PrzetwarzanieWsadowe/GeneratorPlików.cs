/*
 * Writes a batch file that relaunches the console checker on itself. The file has a short command
 * header, a "Params" marker line, and JSON describing the files to check. Callers collect GUI file
 * models through DodajPlik and then call GenerujBatch. GenerujBatch maps each model to the batch
 * model with its path and type id, plus, when a control process is set, a template name and one
 * entry per executor with its selected processors.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using System.IO;
using JALLANIA.AplikacjaKontrolnaGUI.Modele;
using JALLANIA.AplikacjaKontrolna.ModelAplikacjiWsadowej;
using Newtonsoft.Json;
using GaltaLix.SKD.Common.BusinessLogic.Control;
using log4net;
using Plik = JALLANIA.AplikacjaKontrolnaGUI.Modele.Plik;
using Plik_ModelAppWsad = JALLANIA.AplikacjaKontrolna.ModelAplikacjiWsadowej.Plik;

namespace JALLANIA.AplikacjaKontrolnaGUI.PrzetwarzanieWsadowe
{
    public class GeneratorPlików
    {
        private static readonly ILog Log = LogManager.GetLogger(typeof(GeneratorPlików));

        /// <summary>
        /// Files are kept in the order they were added, and the JSON list follows that same order.
        /// </summary>
        private readonly List<Plik> _pliki;
        private readonly string _sciezkaDoPlikuWeryfikacjiWsadowej;
        private const string SlowoKluczParametry = "Params";

        public GeneratorPlików(string sciezkaDoPliku)
        {
            _pliki = new List<Plik>();
            _sciezkaDoPlikuWeryfikacjiWsadowej = sciezkaDoPliku;
        }

        public void DodajPlik(Plik plik)
        {
            _pliki.Add(plik);
        }

        /// <summary>
        /// Returns an empty string on success, or the logged exception message on any failure, so
        /// callers test the result for emptiness.
        /// </summary>
        public string GenerujBatch(string sciezkaRaportowNiezgodnosci)
        {
            try
            {
                StringBuilder sb = new StringBuilder();
                // %~f0 expands to the batch file's own full path, so the exe can reopen it and
                // read the JSON after the Params line. The exit /b that follows stops cmd before
                // it reaches those non-command lines.
                sb.AppendFormat("\"{0}\\JALLANIA.AplikacjaKontrolna.exe\" \"%~f0\"", AppDomain.CurrentDomain.BaseDirectory);
                sb.AppendLine(string.Empty);
                sb.AppendLine("exit /b");
                sb.AppendLine(SlowoKluczParametry);
                // WriteAllText creates or overwrites the file, so earlier content is dropped. The
                // writer below then opens it with append set to true, placing the JSON right after
                // the header.
                File.WriteAllText(_sciezkaDoPlikuWeryfikacjiWsadowej, sb.ToString());

                using (StreamWriter sw = new StreamWriter(_sciezkaDoPlikuWeryfikacjiWsadowej, true))
                using (JsonTextWriter writer = new JsonTextWriter(sw))
                {
                    JsonSerializer serializer = new JsonSerializer();
                    serializer.Serialize(writer, GenerujParametryDlaPlikow(sciezkaRaportowNiezgodnosci));
                }

                return string.Empty;
            }
            catch (Exception ex)
            {
                Log.Error("Błąd generacji pliku batch: ", ex);
                return ex.Message;
            }
        }

        private Pliki GenerujParametryDlaPlikow(string sciezkaRaportowNiezgodnosci)
        {
            Pliki pliki = new Pliki() { SciezkaDoKataloguRaportow = sciezkaRaportowNiezgodnosci, ListaPlikow = new List<Plik_ModelAppWsad>() };
            foreach (var plik in _pliki)
            {
                pliki.ListaPlikow.Add(GenerujParametryDlaJednegoPliku(plik));
            }

            return pliki;
        }

        private Plik_ModelAppWsad GenerujParametryDlaJednegoPliku(Plik plik)
        {
            Plik_ModelAppWsad nowyPlik = new Plik_ModelAppWsad()
            {
                Sciezka = plik.Sciezka,
                IdTypPliku = plik.Typ.Id,
            };

            // Without a control process, only the path and type id are set on the result.
            if (plik.ProcesKontroli != null)
            {
                nowyPlik.NazwaSzablonuProcesuKontroli = PobierzNazweSzablonu(plik.ProcesKontroli);
                nowyPlik.Srodwiska = PobierzProcesoryKontroli(plik.ProcesKontroli);
            }

            return nowyPlik;
        }

        private string PobierzNazweSzablonu(ControlProcess procesKontroli)
        {
            // Takes the configuration XML file name without directory or extension; for example, a
            // path ending in "\cfg\Wariant.xml" yields "Wariant".
            return Path.GetFileNameWithoutExtension(procesKontroli.Variant.Parent.ConfigurationXmlFilePath);
        }

        private List<Srodowisko> PobierzProcesoryKontroli(ControlProcess procesKontroli)
        {
            // Creates one Srodowisko per executor id. Cast<string> throws InvalidCastException if
            // an element is not a string.
            return procesKontroli.ExecutorIds.Cast<string>().Select(srodowisko => new Srodowisko()
            {
                Id = srodowisko,
                Procesory = procesKontroli.GetSelectedControlProcessors(srodowisko)
            }).ToList();
        }
    }
}
