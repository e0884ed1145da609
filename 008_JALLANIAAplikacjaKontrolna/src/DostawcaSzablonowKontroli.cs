/*
 * Supplies control templates by file path through one static factory shared by every instance. The
 * factory is built with the private read method as its loader. That method builds a
 * ControlTemplate from the template path together with a schema file under the application
 * directory.
 */
using JALLANIA.AplikacjaKontrolna.Wspolne;
using JALLANIA.Kontrole;

namespace JALLANIA.AplikacjaKontrolna
{
    using GaltaLix.SKD.Common.BusinessLogic.Control;
    using GaltaLix.SKD.Common.Util;

    public class DostawcaSzablonowKontroli : IDostawcaSzablonowKontroli
    {
        /// <summary>
        /// This is static, so all providers share one factory and one loader delegate.
        /// </summary>
        private static readonly FabrykaObiektowCzytanychZPliku<ControlTemplate> FabrykaSzablonowKontroli = 
            new FabrykaObiektowCzytanychZPliku<ControlTemplate>(CzytajSzablonKontroli);

        /// <summary>
        /// The path is handed to the shared factory unchanged. The factory decides when
        /// CzytajSzablonKontroli is called.
        /// </summary>
        public ControlTemplate DajSzablonKontroli(string sciezkaDoPlikuSzablonu) =>
            FabrykaSzablonowKontroli.DajObiekt(sciezkaDoPlikuSzablonu);

        /// <summary>
        /// Every template is checked against the jallania_ctd.xsd schema in the xsd/SKD subfolder of
        /// the application location.
        /// </summary>
        private static ControlTemplate CzytajSzablonKontroli(string sciezkaDoPlikuSzablonu) =>
            ControlTemplate.GetControlTemplateDefinition(
                sciezkaDoPlikuSzablonu,
                ApplicationLocationProvider.GetSubDirectoryPath("xsd", "SKD", "jallania_ctd.xsd"));
    }
}
