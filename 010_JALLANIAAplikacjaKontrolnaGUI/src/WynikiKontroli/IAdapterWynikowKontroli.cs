using JALLANIA.AplikacjaKontrolna.Wspolne.Metadane;

namespace JALLANIA.AplikacjaKontrolnaGUI.WynikiKontroli
{
    /// <summary>
    /// Usługa rejestracji wyników kontroli, jak ją widzi prezenter okna głównego.
    /// </summary>
    public interface IAdapterWynikowKontroli
    {
        void Zaloguj(string login, string haslo);

        string RejestrujWynikiKontroli(MetadaneKontroli metadaneKontroli);
    }
}
