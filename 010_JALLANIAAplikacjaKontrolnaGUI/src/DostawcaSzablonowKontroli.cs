/*
 * Reads control templates from files on request: DajSzablonKontroli hands the path to a shared
 * FabrykaObiektowCzytanychZPliku, which calls CzytajSzablonKontroli to load the template and
 * validate it against the fixed schema.
 */
using GaltaLix.SKD.Common.Util;
using JALLANIA.AplikacjaKontrolna.Wspolne;
using GaltaLix.SKD.Common.BusinessLogic.Control;
using JALLANIA.Kontrole;

namespace JALLANIA.AplikacjaKontrolnaGUI
{
    public class DostawcaSzablonowKontroli : IDostawcaSzablonowKontroli
    {
        /// <summary>
        /// Static, so every DostawcaSzablonowKontroli instance goes through this one factory, which
        /// is given CzytajSzablonKontroli as its reader.
        /// </summary>
        private static readonly FabrykaObiektowCzytanychZPliku<ControlTemplate> FabrykaSzablonowKontroli = new FabrykaObiektowCzytanychZPliku<ControlTemplate>(CzytajSzablonKontroli);

        public ControlTemplate DajSzablonKontroli(string sciezkaDoPlikuSzablonu)
        {
            return FabrykaSzablonowKontroli.DajObiekt(sciezkaDoPlikuSzablonu);
        }

        private static ControlTemplate CzytajSzablonKontroli(string sciezkaDoPlikuSzablonu)
        {
            // Every template is checked against the same jallania_ctd.xsd from the application's
            // xsd/SKD subdirectory.
            return ControlTemplate.GetControlTemplateDefinition(
                sciezkaDoPlikuSzablonu,
                ApplicationLocationProvider.GetSubDirectoryPath("xsd", "SKD", "jallania_ctd.xsd"));
        }
    }
}
