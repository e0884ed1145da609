using System;

namespace GaltaLix.BRABEDEX.Serwisy.WcfExceptions
{
    /// <summary>
    /// Bazowa klasa wyjątków zgłaszanych przez serwisy.
    /// </summary>
    public class WcfException : Exception
    {
        /// <summary>
        /// Konstruktor domyślny.
        /// </summary>
        public WcfException(): base()
        {
        }

        /// <summary>
        /// Konstruktor z komunikatem.
        /// </summary>
        /// <param name="message">Komunikat dodawany do wyjątku.</param>
        public WcfException(String message) : base(message)
        {
        }

        /// <summary>
        /// Konstruktor wyjątku opakowującego inny wyjątek.
        /// </summary>
        /// <param name="message">Komunikat o błędzie oryginalnego wyjątku.</param>
        /// <param name="innerException">Oryginalny wyjątek.</param>
        public WcfException(String message, Exception innerException) :
            base(message, innerException)
        {
        }
    }
}
