namespace JALLANIA.AplikacjaKontrolnaGUI.Modele
{
    /// <summary>
    /// Wynik jednej kontroli weryfikacji integralności (kody usługi 000, 001, 002).
    /// </summary>
    public enum EWynikKontroliWeryfikacjiIntegralnosci
    {
        Blad,
        Pozytywny,
        Negatywny
    }
}
