using System;

namespace GaltaLix.BRABEDEX.Serwisy.WcfExceptions
{
    /// <summary>
    /// Error raised by search. It inherits from WcfException and has no constructor taking an inner
    /// exception, so the cause is lost.
    /// </summary>
    public class BladWyszukiwaniaException : WcfException
    {
        /// <summary>
        /// Konstruktor domyślny wyjątku.
        /// </summary>
        public BladWyszukiwaniaException(): base()
        {
        }

        /// <summary>
        /// Konstruktor wyjątku z komunikatem.
        /// </summary>
        /// <param name="message">Komunikat wyjątku.</param>
        public BladWyszukiwaniaException(String message) : base(message)
        {
        }
    }
}
