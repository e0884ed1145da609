using System;

namespace GaltaLix.BRABEDEX.Serwisy.WcfExceptions
{
    /// <summary>
    /// Error raised by report generation. Only the default and message constructors exist, so
    /// callers cannot pass the original exception as the inner one.
    /// </summary>
    public class BladGeneratoraRaportowException : WcfException
    {
        /// <summary>
        /// Konstruktor domyślny wyjątku.
        /// </summary>
        public BladGeneratoraRaportowException(): base()
        {
        }

        /// <summary>
        /// Konstruktor wyjątku z komunikatem.
        /// </summary>
        /// <param name="message">Komunikat wyjątku.</param>
        public BladGeneratoraRaportowException(String message) : base(message)
        {
        }
    }
}
