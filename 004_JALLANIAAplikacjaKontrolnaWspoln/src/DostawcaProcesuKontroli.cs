/*
 * Builds a ready-to-run ControlProcess for one input file. It finds the template directory for the
 * file type and picks the named template or a default. It loads that template through the injected
 * provider and pairs its first variant with a new data lot in a unique temp folder. Only paths are
 * computed here: NadzorcaProcesuKontroli.Uruchom later creates those folders and copies the file
 * in.
 */
using System;
using System.IO;
using System.Linq;
using GaltaLix.SKD.Common.BusinessLogic.Control;
using GaltaLix.SKD.Common.BusinessLogic.Data;
using GaltaLix.SKD.Common.Util;
using JALLANIA.AplikacjaKontrolna.Wspolne.Properties;
using JALLANIA.Kontrole;

namespace JALLANIA.AplikacjaKontrolna.Wspolne
{

    public class DostawcaProcesuKontroli : IDostawcaProcesuKontroli
    {
        private readonly IDostawcaSzablonowKontroli _dostawcaSzablonowKontroli;

        public DostawcaProcesuKontroli(IDostawcaSzablonowKontroli dostawcaSzablonowKontroli)
        {
            _dostawcaSzablonowKontroli = dostawcaSzablonowKontroli;
        }

        public ControlProcess UtworzProcesKontroli(string sciezkaDoPliku, TypPliku typPliku, string nazwaSzablonuKontroli = null)
        {
            // Templates are looked up in the Szablony subdirectory under the file type's Id. A
            // missing directory is reported with the type's Nazwa.
            var katalogSzablonow = ApplicationLocationProvider.GetSubDirectoryPath("Szablony", typPliku.Id);
            if (!Directory.Exists(katalogSzablonow))
            {
                throw new InvalidOperationException(string.Format(Resources.Ex_BrakSzablonowDlaTypuPliku_Format, typPliku.Nazwa));
            }

            if (nazwaSzablonuKontroli == null)
            {
                // With no name given, the default is the first XML file GetFiles returns, skipping
                // any path that contains the topological-controls file name. GetFiles does not
                // promise an order, so with several candidates the choice can differ.
                var sciezkaDoSzablonuKontroli = Directory.GetFiles(katalogSzablonow, "*.xml").FirstOrDefault(x => !x.Contains("EGiB - kontrole topologiczne.xml"));
                if (sciezkaDoSzablonuKontroli == null)
                {
                    throw new InvalidOperationException(string.Format(Resources.Ex_BrakSzablonowDlaTypuPliku_Format, typPliku.Nazwa));
                }

                nazwaSzablonuKontroli = Path.GetFileNameWithoutExtension(sciezkaDoSzablonuKontroli);
            }

            // ChangeExtension forces the xml suffix, so both Wzor and Wzor.txt resolve to Wzor.xml
            // in the type's directory.
            var sciezkaDoSzablonu = Path.Combine(katalogSzablonow, Path.ChangeExtension(nazwaSzablonuKontroli, "xml"));
            var szablonKontroli = _dostawcaSzablonowKontroli.DajSzablonKontroli(sciezkaDoSzablonu);
            var szablonWariantuKontroli = szablonKontroli.Variants[0];

            // A fresh GUID keeps runs apart: the lot uses temp/guid and conversions use
            // temp/guid_konwersje. Its single element, under definition id plik, carries the
            // file's bare name, which is the name Uruchom copies the file to.
            var idPartiiDanych = Guid.NewGuid().ToString();
            var katalogPartiiDanych = Path.Combine(Path.GetTempPath(), idPartiiDanych);
            var partiaDanych = new DataLot(idPartiiDanych, szablonWariantuKontroli.DataLotDefinition, katalogPartiiDanych);
            partiaDanych.AddDataLotElementChild(new DataLotElement(Path.GetFileName(sciezkaDoPliku), (DataLotElementDefinition)szablonWariantuKontroli.DataLotDefinition.GetById("plik")));
            partiaDanych.ConvertedOutputRootPath = Path.Combine(Path.GetTempPath(), idPartiiDanych + "_konwersje");

            var procesKontroli = new ControlProcess(szablonWariantuKontroli, partiaDanych);
            // Every executor of the variant is selected; InicjujRaportowaniePostepu counts steps
            // over exactly these ids.
            procesKontroli.ExecutorIds.AddRange(szablonWariantuKontroli.Executors.Select(executor => executor.Id).ToArray());

            return procesKontroli;
        }
    }

}
