using System;

namespace GaltaLix.BRABEDEX.Serwisy.WcfExceptions
{
    /// <summary>
    /// Błąd pobierania definicji słownika.
    /// </summary>
    public class BladPobieraniaSlownikaException : WcfException
    {
        /// <summary>
        /// Konstruktor domyślny wyjątku.
        /// </summary>
        public BladPobieraniaSlownikaException(): base()
        {
        }

        /// <summary>
        /// Konstruktor wyjątku z komunikatem.
        /// </summary>
        /// <param name="message">Komunikat wyjątku.</param>
        public BladPobieraniaSlownikaException(String message) : base(message)
        {
        }
    }
}
