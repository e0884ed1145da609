namespace JALLANIA.Kontrole.Kontrole
{
    using GaltaLix.SKD.Common.BusinessLogic.Control;

    /// <summary>
    /// Wynik kontroli poprawności tekstu.
    /// </summary>
    public class WynikKontroliPoprawnosciTekstu : ControlDataElement
    {
        /// <summary>
        /// Tworzy obiekt typu <see cref="WynikKontroliPoprawnosciTekstu"/>.
        /// </summary>
        public WynikKontroliPoprawnosciTekstu()
        {
        }

        /// <summary>
        /// Tworzy obiekt typu <see cref="WynikKontroliPoprawnosciTekstu"/>.
        /// </summary>
        /// <param name="wzorzec">Wzorzec przekazujący skojarzone z nim wartości.</param>
        public WynikKontroliPoprawnosciTekstu(WzorzecKontroliPoprawnosciTekstu wzorzec)
        {
            // Only the pattern text and attribute name are copied; the condition is not carried
            // into the result.
            Wzorzec = wzorzec.Wzorzec;
            NazwaAtrybutu = wzorzec.NazwaAtrybutu;
        }

        /// <summary>
        /// Pobiera i ustawia wzorzec.
        /// </summary>
        public string Wzorzec { get; set; }

        /// <summary>
        /// Pobiera i ustawia nazwę atrybutu.
        /// </summary>
        public string NazwaAtrybutu { get; set; }
    }
}
