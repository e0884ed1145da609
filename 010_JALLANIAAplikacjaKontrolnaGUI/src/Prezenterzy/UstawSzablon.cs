/*
 * Lets a template-selection view list the XML control templates for its file's type, swap the
 * view's control process for one built from a chosen template, and show and edit which control
 * processors are selected. WczytajDrzewkoWeryfikacji turns the current process's variant into a
 * tree of environment, group and processor nodes. AktualizujProcesKontroli walks such a tree back
 * and writes the checked processors into the process, one environment at a time. Both tree methods
 * read _widok.ProcesKontroli, so a process must be set first, for example by ZmienSzablon.
 */
using System.Collections.Generic;
using System.IO;
using System.Linq;
using GaltaLix.SKD.Common.Util;
using JALLANIA.AplikacjaKontrolnaGUI.Modele;
using JALLANIA.AplikacjaKontrolnaGUI.Widoki;
using JALLANIA.AplikacjaKontrolna.Wspolne;
using JALLANIA.Kontrole;

namespace JALLANIA.AplikacjaKontrolnaGUI.Prezenterzy
{
    public class UstawSzablon
    {
        readonly Widoki.IUstawSzablon _widok;
        private readonly IDostawcaProcesuKontroli _dostawcaProcesuKontroli;

        public UstawSzablon(Widoki.IUstawSzablon widok, IDostawcaProcesuKontroli dostawcaProcesuKontroli)
        {
            _widok = widok;
            _dostawcaProcesuKontroli = dostawcaProcesuKontroli;
        }

        /// <summary>
        /// Template names are the file names without extension, with any name containing the
        /// topological-controls marker left out whatever its case.
        /// </summary>
        public List<string> DajNazwySzablonow()
        {
            return Directory
                .GetFiles(ApplicationLocationProvider.GetSubDirectoryPath("Szablony",_widok.Plik.Typ.Id),"*.xml")
                .Select(plik=>Path.GetFileNameWithoutExtension(plik))
                .Where(plik=>!plik.ToUpper().Contains("EGIB - KONTROLE TOPOLOGICZNE")).ToList();
        }
        /// <summary>
        /// The name is upper-cased before the Contains test, which is case-sensitive, so a filter
        /// holding lowercase letters matches nothing.
        /// </summary>
        public List<string> DajNazwySzablonow(string filtr)
        {
            return Directory
                .GetFiles(ApplicationLocationProvider.GetSubDirectoryPath("Szablony", _widok.Plik.Typ.Id), "*.xml")
                .Select(plik => Path.GetFileNameWithoutExtension(plik))
                .Where(plik => plik.ToUpper().Contains(filtr)).ToList();
        }

        /// <summary>
        /// Returns null when the view has no process yet; otherwise returns the name of the
        /// configuration file the current variant was loaded from.
        /// </summary>
        public string DajNazweWybranegoSzablonu()
        {
            if (_widok.ProcesKontroli == null)
                return null;

            return Path.GetFileNameWithoutExtension(_widok.ProcesKontroli.Variant.Parent.ConfigurationXmlFilePath);
        }

        public void ZmienSzablon(string nazwaSzablonu)
        {
            var procesKontroli = _dostawcaProcesuKontroli.UtworzProcesKontroli(_widok.Plik.Sciezka, _widok.Plik.Typ, nazwaSzablonu);
            _widok.ProcesKontroli = procesKontroli;
        }

        /// <summary>
        /// Wczytuje dwa poziomowe drzewko procesu kontroli
        /// </summary>
        /// <returns>Drzewko weryfikacji</returns>
        public IEnumerable<WezelDrzewkaWeryfikacji> WczytajDrzewkoWeryfikacji()
        {
            var szablonKontroli = _widok.ProcesKontroli.Variant;
            var wezly = new List<WezelDrzewkaWeryfikacji>();
            var wezlyGrypu = new Dictionary<string, WezelGrupy>();
            // The group dictionary is shared by every environment, so a group id seen earlier
            // reuses the node already built, wherever it was placed.
            foreach (var srodowiskoKontroli in szablonKontroli.Executors)
            {
                var wezelSrodowiska = new WezelSrodowiskaKontroli(srodowiskoKontroli.Id, srodowiskoKontroli.Name);
                if (!DodajDoGrupy(wezelSrodowiska, srodowiskoKontroli, wezly, wezlyGrypu))
                    wezly.Add(wezelSrodowiska);
                // A null selection means none has been stored, so every processor of this
                // environment is shown as selected.
                var selectedControlProcessors = _widok.ProcesKontroli.GetSelectedControlProcessors(srodowiskoKontroli.Id);
                foreach (var procesorKontroli in srodowiskoKontroli.ControlProcessors)
                {
                    var czyWybranyProcesorKontroli = selectedControlProcessors == null ||
                                                     selectedControlProcessors.Contains(procesorKontroli.Id);
                    var wezelProcesuKontroli = new WezelProcesoraKontroli(procesorKontroli.Id,
                        procesorKontroli.Name, czyWybranyProcesorKontroli,
                        DostawcaTypuWeryfikacji.DajTypWeryfikacji(procesorKontroli));

                    // A processor with no parent group lands directly under its environment; a new
                    // top-level group for it is also created there, because the environment's
                    // children list is passed as the root list.
                    if (!DodajDoGrupy(wezelProcesuKontroli, procesorKontroli, wezelSrodowiska.Dzieci, wezlyGrypu))
                        wezelSrodowiska.Dzieci.Add(wezelProcesuKontroli);
                }
            }
            return wezly;
        }

        private static bool DodajDoGrupy(WezelDrzewkaWeryfikacji wezel, IGroupable elementSzablonuKontroli,
            List<WezelDrzewkaWeryfikacji> wezly, Dictionary<string, WezelGrupy> wezlyGrypu)
        {
            var wezelRodzica = DajRodzica(elementSzablonuKontroli.ParentGroup, wezly, wezlyGrypu);
            if (wezelRodzica == null)
                return false;
            wezelRodzica.Dzieci.Add(wezel);
            return true;

        }

        /// <summary>
        /// Resolves a group's node recursively, creating it and its missing ancestors; a group with
        /// no parent goes into the given root list.
        /// </summary>
        private static WezelGrupy DajRodzica(Group grupa, List<WezelDrzewkaWeryfikacji> wezly,
                                              Dictionary<string, WezelGrupy> wezlyGrupy)
        {
            if (grupa == null)
                return null;
            WezelGrupy wezelGrupy;
            if (!wezlyGrupy.TryGetValue(grupa.Id, out wezelGrupy))
            {
                //grupa nie jest jeszcze w str.
                wezelGrupy = new WezelGrupy(grupa.Id, string.IsNullOrEmpty(grupa.Name) ? grupa.Id : grupa.Name);
                // The node is registered before its parent is resolved, so later lookups of this
                // id reuse it instead of creating a duplicate.
                wezlyGrupy.Add(grupa.Id, wezelGrupy);
                var ojciecGrupy = DajRodzica(grupa.ParentGroup, wezly, wezlyGrupy);
                if (ojciecGrupy == null)
                    wezly.Add(wezelGrupy);
                else
                    ojciecGrupy.Dzieci.Add(wezelGrupy);
            }

            return wezelGrupy;
        }

        /// <summary>
        /// Wczytuje procedure kontroli danego zestawu kontrolnego i typu pliku wedlug drzewka weryfikacji.
        /// </summary>
        public void AktualizujProcesKontroli(IEnumerable<WezelDrzewkaWeryfikacji> wezly)
        {
            // The set is only written to the process after the walk finds at least one environment
            // node, so a tree with no environment changes nothing.
            string idSrodowiskaKontroli = null;
            ICollection<string> wybraneProcesoryKontroli = new HashSet<string>();

            AktualizujProcesKontroli(_widok.ProcesKontroli, wezly, ref idSrodowiskaKontroli, ref wybraneProcesoryKontroli);

            // The recursive walk writes each environment only when the next one appears, so the
            // last environment's set is written here.
            if(idSrodowiskaKontroli != null)
                _widok.ProcesKontroli.SelectControlProcessors(idSrodowiskaKontroli, wybraneProcesoryKontroli);

        }

        /// <summary>
        /// Depth-first walk. Example: [EnvA{P1 checked, P2}, EnvB{P3 checked}] writes A with {P1}
        /// on reaching EnvB, then the caller writes B with {P3}.
        /// </summary>
        private static void AktualizujProcesKontroli(GaltaLix.SKD.Common.BusinessLogic.Control.ControlProcess procesKontroli, IEnumerable<WezelDrzewkaWeryfikacji> wezly, ref string idSrodowiskaKontroli, ref ICollection<string> wybraneProcesoryKontroli)
        {
            foreach (var wezel in wezly)
            {
                var wezelProcesoraKontroli = wezel as WezelProcesoraKontroli;
                if (wezelProcesoraKontroli != null && wezelProcesoraKontroli.CzyWybrany)
                    wybraneProcesoryKontroli.Add(wezelProcesoraKontroli.Id);

                var wezelSrodowiskaKontroli = wezel as WezelSrodowiskaKontroli;
                if (wezelSrodowiskaKontroli != null)
                {
                    // Processor ids gathered before the first environment node are thrown away
                    // when the new set replaces them.
                    if (idSrodowiskaKontroli != null)
                        procesKontroli.SelectControlProcessors(idSrodowiskaKontroli, wybraneProcesoryKontroli);
                    idSrodowiskaKontroli = wezelSrodowiskaKontroli.Id;
                    wybraneProcesoryKontroli = new HashSet<string>();
                }


                // Children are visited after the environment switch, so processors under an
                // environment go into that environment's set.
                var wezelZDziecmi = wezel as IWezelZDziecmi;
                if (wezelZDziecmi != null)
                    AktualizujProcesKontroli(procesKontroli, wezelZDziecmi.Dzieci, ref idSrodowiskaKontroli, ref wybraneProcesoryKontroli);
            }
        }
    }
}
