namespace JALLANIA.AplikacjaKontrolnaGUI.Prezenterzy
{
    /// <summary>
    /// Wynik pobrania raportu weryfikacji integralności.
    /// </summary>
    public enum WynikPobraniaRaportuWerInt
    {
        Sukces,
        WeryfikacjaNieZakonczylaSie,
        TrwaGenerowanieRaportuDlaZlecenia
    }
}
