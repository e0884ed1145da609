/*
 * Turns control results into table rows and hands each row to an IZapisywaczTabeli as eight string
 * cells. A performed control whose processor supplies details yields one row per detailed object,
 * and any other result yields one summary row. Two helpers are internal so the PDF report XML can
 * reuse the same result wording and object id.
 */
using System.Collections.Generic;
using GaltaLix.SKD.Common.BusinessLogic.Control;
using GaltaLix.SKD.Common.Util;
using JALLANIA.AplikacjaKontrolna.Wspolne.Properties;
using JALLANIA.Kontrole;

namespace JALLANIA.AplikacjaKontrolna.Wspolne
{

    public class GeneratorRaportuTabelarycznego
    {
        private readonly IZapisywaczTabeli _zapisywacz;

        public GeneratorRaportuTabelarycznego(IZapisywaczTabeli zapisywacz)
        {
            _zapisywacz = zapisywacz;
        }

        public void GenerujRaport(IEnumerable<ControlResult> wynikiKontroli)
        {
            foreach (var wynikKontroli in wynikiKontroli)
            {
                // wpisano guarantees at least one row per result. A single row with no detail is
                // written when the processor is not a detail provider, the control was not
                // performed, or the details enumerate to nothing.
                var wpisano = false;
                var dostawcaSzczegolow = wynikKontroli.ControlProcessor as IDostawcaSzczegolowRaportuTabelarycznego;
                if (wynikKontroli.Result == EControlResult.Performed && dostawcaSzczegolow != null)
                {
                    var szczegoly = dostawcaSzczegolow.DajSzczegoly(wynikKontroli);
                    foreach (var szczegol in szczegoly)
                    {
                        ZapiszWiersz(wynikKontroli, szczegol);
                        wpisano = true;
                    }
                }

                if (!wpisano)
                {
                    ZapiszWiersz(wynikKontroli, null);
                }
            }
        }

        private void ZapiszWiersz(ControlResult wynikKontroli, WierszRaportuTabelarycznego wiersz)
        {
            var kontrola = wynikKontroli.ControlProcessor;

            // The cell order is fixed: environment, group, control, object kind, status, result,
            // object id, extra info. Without a detail row, the object kind comes from the control
            // itself and the last two cells stay null, which the CSV writer prints as empty.
            var wartosci = new List<string>
            {
                DajNazweSrodowiskaKontroli(kontrola),
                DajNazweGrupyKontroli(kontrola),
                DajNazweKontroli(kontrola),
                wiersz == null ? DajRodzajObiektu(kontrola) : wiersz.RodzajObiektu,
                DajStatusWeryfikacji(wynikKontroli),
                DajWynikWeryfikacji(wynikKontroli),
                wiersz == null ? null : DajIdObiektu(wiersz),
                wiersz == null ? null : wiersz.DodatkoweInformacje
            };

            _zapisywacz.ZapiszWiersz(wartosci);
        }

        private static string DajNazweSrodowiskaKontroli(ControlProcessorBase kontrola)
        {
            // Parent is the executor. A control without one gives an empty cell instead of an
            // exception.
            var executor = kontrola.Parent;
            return executor == null ? null : executor.Name;
        }

        private static string DajNazweGrupyKontroli(ControlProcessorBase kontrola)
        {
            var grupa = kontrola.ParentGroup;
            return grupa == null ? null : grupa.Name;
        }

        private static string DajNazweKontroli(ControlProcessorBase kontrola)
        {
            return kontrola.Name;
        }

        private static string DajRodzajObiektu(ControlProcessorBase kontrola)
        {
            return DostawcaRodzajuObiektu.DajRodzajObiektu(kontrola);
        }

        private static string DajStatusWeryfikacji(ControlResult wynikKontroli)
        {
            // Both UnableToPerform variants map to could-not-perform and Aborted maps to aborted.
            // Every other value, Performed included, maps to performed.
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

        /// <summary>
        /// Returns null unless the control was performed and has an interpretation. Positive gives
        /// the positive text. Negative is graded by the control's verification type, and anything
        /// other than non-critical or warning counts as critical. Any other interpretation gives
        /// null.
        /// </summary>
        internal static string DajWynikWeryfikacji(ControlResult wynikKontroli)
        {
            if (wynikKontroli.Result != EControlResult.Performed)
            {
                return null;
            }

            var interpretacja = wynikKontroli.Interpretation;
            if (interpretacja == null)
            {
                return null;
            }

            if (interpretacja.Interpretation == EControlResultInterpretation.Positive)
            {
                return Resources.WynikWeryfikacji_Pozytywny;
            }

            if (interpretacja.Interpretation == EControlResultInterpretation.Negative)
            {
                var typWeryfikacji = DostawcaTypuWeryfikacji.DajTypWeryfikacji(wynikKontroli.ControlProcessor);
                switch (typWeryfikacji)
                {
                    case TypWeryfikacji.Niekrytyczna:
                        return Resources.WynikWeryfikacji_Niekrytyczny;
                    case TypWeryfikacji.Ostrzezenie:
                        return Resources.WynikWeryfikacji_Ostrzezenie;
                    default:
                        return Resources.WynikWeryfikacji_Krytyczny;
                }
            }

            return null;
        }

        internal static string DajIdObiektu(WierszRaportuTabelarycznego wiersz)
        {
            // Returns null only when namespace, local id and version are all missing. Otherwise
            // the three parts fill the resource format, with missing parts left blank. If the
            // joined text contains the list separator, ZapisywaczCsv quotes the cell.
            if (string.IsNullOrEmpty(wiersz.PrzestrzenNazw) && string.IsNullOrEmpty(wiersz.LokalnyId) && wiersz.IdWersji == null)
            {
                return null;
            }

            return string.Format(Resources.IdObiektu_Csv_Format, wiersz.PrzestrzenNazw, wiersz.LokalnyId, wiersz.IdWersji);
        }
    }

}
