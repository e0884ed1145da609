using System;

namespace GaltaLix.BRABEDEX.Serwisy.WcfExceptions
{
    /// <summary>
    /// Błąd autoryzacji.
    /// </summary>
    public class BladAutoryzacji : WcfException
    {
        /// <summary>
        /// Konstruktor domyślny wyjątku.
        /// </summary>
        public BladAutoryzacji(): base()
        {
        }

        /// <summary>
        /// Konstruktor wyjątku z komunikatem.
        /// </summary>
        /// <param name="message">Komunikat wyjątku.</param>
        public BladAutoryzacji(String message) : base(message)
        {
        }
    }
}
