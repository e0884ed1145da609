using System;

namespace GaltaLix.BRABEDEX.Serwisy.WcfExceptions
{
    /// <summary>
    /// Error raised by survey work checks. It derives from WcfException but offers no
    /// inner-exception constructor, so the cause cannot be wrapped.
    /// </summary>
    public class KontrolaRobotyGeodException : WcfException
    {
        /// <summary>
        /// Konstruktor domyślny wyjątku.
        /// </summary>
        public KontrolaRobotyGeodException(): base()
        {
        }

        /// <summary>
        /// Konstruktor wyjątku z komunikatem.
        /// </summary>
        /// <param name="message">Komunikat wyjątku.</param>
        public KontrolaRobotyGeodException(String message) : base(message)
        {
        }
    }
}
