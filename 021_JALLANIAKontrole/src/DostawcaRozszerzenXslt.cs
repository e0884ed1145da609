using System;
using System.Linq;

namespace JALLANIA.Kontrole
{
    /// <summary>
    /// Klasa dostawcy rozszerzeń do skryptów XSLT.
    /// </summary>
    public sealed class DostawcaRozszerzenXslt : IDostawcaRozszerzenXslt
    {
        /// <summary>
        /// Dostarcza konwerter na podstawie wskazówki, może to być roszerzenie skąłdni adresu lub inne wskazanie.
        /// </summary>
        /// <param name="wskazowka">Wskazówka na temat użytków.</param>
        /// <returns>Instancja konwertera.</returns>
        public IKonwerterIdentyfikatorow DajKonwerterIdentyfikatorow(string wskazowka)
        {
            // Wielkosc nie ma znaczenia
            wskazowka = wskazowka.ToUpper();
            // Checked in order, so a hint containing both markers gets the EGB converter.
            if (wskazowka.Contains("/EGB_"))
            {
                return new KonwerterIdentyfikatorowEgb();
            }
            else if (wskazowka.Contains("/RCW_"))
            {
                return new KonwerterIdentyfikatorowRcw();
            }
            else
            {
                // Unknown hints fail immediately rather than falling back to a default converter.
                throw new NotSupportedException(
                    string.Format("Brak implementacji konwertera identyfikatorów obiektów dla '{0}'", wskazowka));
            }
        }
    }
}
