/*
 * Turns control results into rows of a tabular report and passes each row, as a list of strings,
 * to the injected table writer. GenerujRaport walks the results and writes one row per detail row
 * from a performed control whose processor supplies details, or else one summary row. Each row
 * starts with seven fixed columns: environment, group, control name, object kind, status, outcome
 * and object id. Extra-information columns follow, so rows can differ in length. The static regex
 * table, keyed by control processor Id, decides whether a description is split into several
 * columns.
 */
using System.Collections.Generic;
using System.Text.RegularExpressions;
using GaltaLix.SKD.Common.BusinessLogic.Control;
using GaltaLix.SKD.Common.Util;
using Resources = JALLANIA.AplikacjaKontrolna.Wspolne.Properties.Resources;
using JALLANIA.Kontrole;

namespace JALLANIA.AplikacjaKontrolna.Wspolne
{
    public class GeneratorRaportuTopologiTabelarycznego
    {
        /// <summary>
        /// Receives every finished row. This class only builds the column values and does no output
        /// formatting itself.
        /// </summary>
        private readonly IZapisywaczTabeli _zapisywacz;
        /// <summary>
        /// Keyed by ControlProcessor.Id. Each pattern splits the second line of a detail's extra
        /// information into alternating fixed phrases and values, and every capture group becomes
        /// its own column. For example, an e01_1 text "Geometria jednostki ewidencyjnej: 'A'
        /// nakłada się na jednostkę ewidencyjną: 'B'" yields four columns: phrase, A, phrase, B. In
        /// the e05_1 and e10_2 patterns, "\\" matches a literal backslash.
        /// </summary>
        private static Dictionary<string, Regex> WyrazeniaOpisow = new Dictionary<string, Regex>() {
            { @"e01_3", new Regex(@"^(Brak punktu granicznego jednostki ewidencyjnej): '(.+)' (pod węzłem): (.+)\((.+)\)$") },
            { @"e01_1", new Regex(@"^(Geometria jednostki ewidencyjnej): '(.+)' (nakłada się na jednostkę ewidencyjną): '(.+)'$") },
            { @"e02_1", new Regex(@"^(Granica obrębu ewidencyjnego): '(.+)' (nie zawiera się w granicy jednostki ewidencyjnej): '(.+)'$") },
            { @"e02_2", new Regex(@"^(Geometria obrębu ewidencyjnego): '(.+)' (nakłada się na obręb ewidencyjny): '(.+)'$") },
            { @"e02_4", new Regex(@"^(Brak punktu granicznego obrębu ewidencyjnego): '(.+)' (pod węzłem): (.+)\((.+)\)$") },
            { @"e03_1", new Regex(@"^(Geometria arkusza ewidencyjnego): '(.+)' (nakłada się na arkusz ewidencyjny): '(.+)'$") },
            { @"e03_2", new Regex(@"^(Granica arkusza ewidencyjnego): '(.+)' (nie zawiera się w granicy obrębu ewidencyjnego): '(.+)'$") },
            { @"e03_4", new Regex(@"^(Brak punktu granicznego arkusza ewidencyjnego): '(.+)' (pod węzłem): (.+)\((.+)\)$") },
            { @"e04_1", new Regex(@"^(Granica działki ewidencyjnej): '(.+)' (nie zawiera się w granicy arkusza ewidencyjnego): '(.+)'$") },
            { @"e04_2", new Regex(@"^(Granica działki ewidencyjnej): '(.+)' (nie zawiera się w granicy obrębu ewidencyjnego): '(.+)'$") },
            { @"e04_3", new Regex(@"^(Geometria działki ewidencyjnej): '(.+)' (nakłada się na działkę ewidencyjną): '(.+)'$") },
            { @"e04_5", new Regex(@"^(Brak punktu granicznego działki ewidencyjnej): '(.+)' (pod węzłem): (.+)\((.+)\)$") },
            { @"e05_1", new Regex(@"^(Geometria budynku): '(.+)' (nakłada się\\zawiera na budynek): '(.+)'$") },
            { @"e05_6", new Regex(@"^(Większa część budynku): '(.+)' (leży na działce ewidencyjnej): '(.+)'$") },
            { @"e05_7", new Regex(@"^(Adres budynku) \(lokalnyid = '(.+)'\) (nie leży wewnątrz granicy budynku): '(.+)'$") },
            { @"e06_3", new Regex(@"^(Geometria obiektu trwale związanego z budynkiem) \(lokalnyid = '(.+)'\) (nakłada się na inny obiekt trwale zawiązany z budynkiem) \(lokalnyid = '(.+)'\)$") },
            { @"e06_5", new Regex(@"^(Obiekt trwale związany z budynkiem) \(lokalnyid = '(.+)'\) (leży na działce ewidencyjnej): '(.+)' (innej niż budynek)$") },
            { @"e07_2", new Regex(@"^(Geometria bloku budynku) \(lokalnyid = '(.+)'\) (nakłada się na inny blok budynku) \(lokalnyid = '(.+)'\)$") },
            { @"e09_1", new Regex(@"^(Granica użytku gruntowego): '(.+)' (nakłada się na użytek gruntowy): '(.+)'$") },
            { @"e10_2", new Regex(@"^(Geometria konturu klasyfikacyjnego): '(.+)' (nakłada się\\zawiera na kontur klasyfikacyjny): '(.+)'$") },
            { @"e11_1", new Regex(@"^(Geometria punktu granicznego): '(.+)' (nakłada się na punkt graniczny): '(.+)'$") },
            { @"e05_8", new Regex(@"^(Geometria budynku) '(.+)' (nie leży na działce ewidencyjnej): '(.+)'. (Liczba działek na ilu leży budynek):(.+)$") }
         };


        public GeneratorRaportuTopologiTabelarycznego(IZapisywaczTabeli zapisywacz)
        {
            _zapisywacz = zapisywacz;

        }

        /// <summary>
        /// Writes the rows in the same order as the results come in. Detail rows of one result are
        /// written before the next result is handled.
        /// </summary>
        public void GenerujRaport(IEnumerable<ControlResult> wynikiKontroli)
        {
            foreach (var wynikKontroli in wynikiKontroli)
            {
                // Makes sure every result appears in the report at least once, even when it
                // produced no detail rows.
                bool zapisanoCoNajmnieejJedenWiersz = false;

                // A processor that does not implement the provider interface gives null here, so
                // its result only gets the summary row.
                var dostawcaSzczegoluw = wynikKontroli.ControlProcessor as IDostawcaSzczegolowRaportuTabelarycznego;

                // Details are requested only for performed controls. Aborted controls and controls
                // that could not be performed skip straight to the summary row.
                if (wynikKontroli.Result == EControlResult.Performed && dostawcaSzczegoluw != null)
                {
                    var wiersze = dostawcaSzczegoluw.DajSzczegoly(wynikKontroli);

                    foreach (var wiersz in wiersze)
                    {
                        ZapiszWiersz(wynikKontroli, wiersz);

                        zapisanoCoNajmnieejJedenWiersz = true;
                    }
                }

                // Covers three cases: the control was not performed, it has no provider, or the
                // provider returned an empty sequence.
                if (zapisanoCoNajmnieejJedenWiersz == false)
                {
                    ZapiszWiersz(wynikKontroli, null);
                }
            }
        }

        /// <summary>
        /// A null wiersz means a summary row: the object kind comes from the control itself and the
        /// object-id column is left null.
        /// </summary>
        private void ZapiszWiersz(ControlResult wynikKontroli, WierszRaportuTabelarycznego wiersz)
        {
            var kontrola = wynikKontroli.ControlProcessor;

            var wartosci = new List<string>() {
                DajNazweSrodowiskaKontroli(kontrola),
                DajNazweGrupyKontroli(kontrola),
                DajNazweKontroli(kontrola),
                wiersz == null ? DajRodzajObiektu(kontrola) : wiersz.RodzajObiektu,
                DajStatusWeryfikacji(wynikKontroli),
                DajWynikWeryfikacji(wynikKontroli),
                wiersz == null ? null : DajIdObiektu(wiersz)
            };

            // Appends one or more columns. The processor Id selects the description pattern.
            ZapiszInformacjeDodatkowe(wartosci, wiersz, wynikKontroli.ControlProcessor.Id);

            _zapisywacz.ZapiszWiersz(wartosci);
        }

        /// <summary>
        /// With no row or no extra information, one null column is added. Text that is not exactly
        /// three lines goes into one raw column. Three-line text gives one or two code columns from
        /// line one, then either the regex groups or one raw column from line two. The third line
        /// is never written.
        /// </summary>
        private void ZapiszInformacjeDodatkowe(List<string> wartosci, WierszRaportuTabelarycznego wiersz, string identyfikatorTypuKontroli)
        {
            if (wiersz == null || wiersz.DodatkoweInformacje == null)
            {
                wartosci.Add(null);
            }
            else
            {
                var dodatkoweInformacje = wiersz.DodatkoweInformacje;
                // Splits only on Environment.NewLine. Text that uses other line endings stays one
                // element and takes the raw branch.
                var dodatkoweInformacjeTablica = dodatkoweInformacje.Split(new string[] { System.Environment.NewLine }, System.StringSplitOptions.None);

                if (dodatkoweInformacjeTablica.Length != 3)
                {
                    wartosci.Add(dodatkoweInformacje);
                }
                else
                {
                    // "KOD = nazwa" gives two trimmed columns. A line with no '=' or with more
                    // than one '=' is kept whole in a single column.
                    var kodZasadyJakosci = dodatkoweInformacjeTablica[0].Split('=');

                    if (kodZasadyJakosci.Length == 2)
                    {
                        wartosci.Add(kodZasadyJakosci[0].Trim());
                        wartosci.Add(kodZasadyJakosci[1].Trim());
                    }
                    else
                    {
                        wartosci.Add(dodatkoweInformacjeTablica[0]);
                    }

                    Regex wyrazenie;
                    
                    if (WyrazeniaOpisow.TryGetValue(identyfikatorTypuKontroli, out wyrazenie))
                    {
                        var wynik = wyrazenie.Match(dodatkoweInformacjeTablica[1]);

                        if (wynik.Success)
                        {
                            // Group 0 is the whole match, so the loop starts at 1. A five-group
                            // pattern such as e01_3 adds five columns.
                            for (int i = 1; i < wynik.Groups.Count; i++)
                            {
                                wartosci.Add(wynik.Groups[i].Value);
                            }

                            // Returning here stops the raw description from being added as well.
                            return;
                        }
                    }
                    // Reached when no pattern exists for this control Id or when the pattern did
                    // not match.
                    wartosci.Add(dodatkoweInformacjeTablica[1]);
                }
            }
        }

        private static string DajNazweSrodowiskaKontroli(ControlProcessorBase kontrola)
        {
            var srodowisko = kontrola.Parent;
            // A control with no parent leaves the environment column null rather than throwing.
            if (srodowisko == null)
            {
                return null;
            }

            return srodowisko.Name;
        }

        private static string DajNazweGrupyKontroli(ControlProcessorBase kontrola)
        {
            // The same null rule applies to the group column.
            var grupa = kontrola.ParentGroup;
            if (grupa == null)
            {
                return null;
            }

            return grupa.Name;
        }

        private static string DajNazweKontroli(ControlProcessorBase kontrola)
        {
            return kontrola.Name;
        }

        private static string DajRodzajObiektu(ControlProcessorBase kontrola)
        {
            return DostawcaRodzajuObiektu.DajRodzajObiektu(kontrola);
        }

        /// <summary>
        /// Only the three listed non-success values change the status. Performed and any other
        /// value are reported as carried out.
        /// </summary>
        private static string DajStatusWeryfikacji(ControlResult wynikKontroli)
        {
            switch (wynikKontroli.Result)
            {
                case EControlResult.UnableToPerform:
                case EControlResult.UnableToPerform_NotCritical:
                    return Resources.StatusWeryfikacji_NieMoznaByloPrzeprowadzic;

                case EControlResult.Aborted:
                    return Resources.StatusWeryfikacji_Przerwano;

                default:
                    return Resources.StatusWeryfikacji_Przeprowadzono;
            }
        }

        private static string DajWynikWeryfikacji(ControlResult wynikKontroli)
        {
            // The outcome column is filled only for performed controls that have an
            // interpretation. Positive and Negative are the only interpretations that produce
            // text.
            if (wynikKontroli.Result != EControlResult.Performed)
            {
                return null;
            }

            var interpretacjaWynikuKontroli = wynikKontroli.Interpretation;

            if (interpretacjaWynikuKontroli == null)
            {
                return null;
            }

            if (interpretacjaWynikuKontroli.Interpretation == EControlResultInterpretation.Positive)
            {
                return Resources.WynikWeryfikacji_Pozytywny;
            }

            if (interpretacjaWynikuKontroli.Interpretation == EControlResultInterpretation.Negative)
            {
                // A negative result is graded by verification type. Any type other than
                // Niekrytyczna or Ostrzezenie is reported as an error.
                switch (DostawcaTypuWeryfikacji.DajTypWeryfikacji(wynikKontroli.ControlProcessor))
                {
                    case TypWeryfikacji.Niekrytyczna:
                        return Resources.WynikWeryfikacji_Niekrytyczny;

                    case TypWeryfikacji.Ostrzezenie:
                        return Resources.WynikWeryfikacji_Ostrzezenie;

                    default:
                        return Resources.WynikWeryfikacji_Blad;
                }
            }

            return null;
        }

        private static string DajIdObiektu(WierszRaportuTabelarycznego wiersz)
        {
            // When all three id parts are missing, the column is null instead of a formatted
            // string of empty parts. A single missing part, such as a null IdWersji, is rendered
            // empty by string.Format.
            if (string.IsNullOrEmpty(wiersz.PrzestrzenNazw) && string.IsNullOrEmpty(wiersz.LokalnyId) && wiersz.IdWersji.HasValue == false)
            {
                return null;
            }

            return string.Format(Resources.IdObiektu_Csv_Format, wiersz.PrzestrzenNazw, wiersz.LokalnyId, wiersz.IdWersji);
        }
    }
}
