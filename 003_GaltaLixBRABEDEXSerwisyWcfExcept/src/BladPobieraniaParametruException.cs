using System;

namespace GaltaLix.BRABEDEX.Serwisy.WcfExceptions
{
    /// <summary>
    /// Błąd pobierania parametru.
    /// </summary>
    public class BladPobieraniaParametruException : WcfException
    {
        /// <summary>
        /// Konstruktor domyślny wyjątku.
        /// </summary>
        public BladPobieraniaParametruException(): base()
        {
        }

        /// <summary>
        /// Konstruktor wyjątku z komunikatem.
        /// </summary>
        /// <param name="message">Komunikat wyjątku.</param>
        public BladPobieraniaParametruException(String message) : base(message)
        {
        }
    }
}
