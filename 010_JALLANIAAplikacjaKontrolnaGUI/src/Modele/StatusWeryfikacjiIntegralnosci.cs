namespace JALLANIA.AplikacjaKontrolnaGUI.Modele
{
    /// <summary>
    /// Stan zlecenia weryfikacji integralności po stronie usługi.
    /// </summary>
    public enum StatusWeryfikacjiIntegralnosci
    {
        WKolejceDoWeryfikacji,
        PodczasWeryfikacji,
        WeryfikacjaZakonczona
    }
}
