namespace Pelrenor.JALLANIA.Broker.Wspolne.PaczkaZawiadomienia
{
    /// <summary>
    /// Wyliczenie określające możliwe typy plików
    /// występujących w paczkach zawiadomień
    /// </summary>
    public enum RodzajPliku
    {
        /// <summary>
        /// Plik dokumentu zawiadomienia
        /// </summary>
        DokumentZawiadomienia,

        /// <summary>
        /// Plik wypisu
        /// </summary>
        Wypis,

        /// <summary>
        /// Plik wyrysu
        /// </summary>
        Wyrys,
    }
}
