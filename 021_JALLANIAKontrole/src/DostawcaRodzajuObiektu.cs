using GaltaLix.SKD.Common.BusinessLogic.Control;

namespace JALLANIA.Kontrole
{
    /// <summary>
    /// Podaje rodzaj obiektu na podstawie obiektu <see cref="ControlProcessorBase"/>.
    /// </summary>
    public static class DostawcaRodzajuObiektu
    {
        /// <summary>
        /// Dostarcza rodzaj obiektu.
        /// </summary>
        /// <param name="procesorKontroli">Kontrola, dla której należy określić rodzaj obiektu.</param>
        /// <returns>Nazwa rodzaju obiektu.</returns>
        public static string DajRodzajObiektu(this ControlProcessorBase procesorKontroli)
        {
            // Only table-based checks have a source table; any other processor yields null.
            var kontrolaTabelaryczna = procesorKontroli as DataSetControlProcessorBase;
            if (kontrolaTabelaryczna != null)
            {
                // The table name is mapped to its GML class name through the default name mapping.
                return MapowanieNazw.Domyslne.DajNazweKlasyGml(kontrolaTabelaryczna.SourceTableName);
            }
            return null;
        }
    }
}
