using System;

namespace GaltaLix.BRABEDEX.Serwisy.WcfExceptions
{
    /// <summary>
    /// Wyjątek oznaczający wygaśnięcie hasła.
    /// </summary>
    public class HasloUzytkownikaWygaslo : WcfException
    {
        /// <summary>
        /// Konstruktor domyślny wyjątku.
        /// </summary>
        public HasloUzytkownikaWygaslo(): base()
        {
        }

        /// <summary>
        /// Konstruktor wyjątku z komunikatem.
        /// </summary>
        /// <param name="message">Komunikat wyjątku.</param>
        public HasloUzytkownikaWygaslo(String message) : base(message)
        {
        }
    }
}
